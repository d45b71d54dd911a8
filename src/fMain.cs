/*
 * Main form that drives Windows Media Player from a 3D controller and the keyboard. Sensor events
 * do not act directly: c3d_OnSensorEvent only stores one pending action in nextAction and
 * nextAmount. On each tick, tTicker runs that action through TakeAction and then marks it
 * DoneAction, unless it is a fast seek, which repeats. A finished action is cleared back to
 * NoAction only when the controller returns near rest, so one tilt yields one rating or track
 * change. Player media and playlist events refresh the labels, bars and list view, while keys call
 * TakeAction at once.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using WMPLib;
using TDx.TDxInput;
using wmp3d.Properties;

namespace wmp3d
{
	public partial class fMain : Form
	{
		public fMain()
		{
			InitializeComponent();
			wmpc = new WindowsMediaPlayerClass();
			wmpc.currentPlaylistChange += new _WMPOCXEvents_currentPlaylistChangeEventHandler(wmpc_CurrentPlaylistChange);
			wmpc.mediaChange += new _WMPOCXEvents_mediaChangeEventHandler(wmpc_MediaChange);

			c3d = new Connexion3D();
			this.c3d.OnSensorEvent += new wmp3d.Connexion3D.SensorEvent(this.c3d_OnSensorEvent);
			this.c3d.OnKeyEvent += new wmp3d.Connexion3D.KeyEvent(this.c3d_OnKeyEvent);
			// Starting at NoAction lets the first sensor event schedule something.
			this.ScheduleAction(ActionType.NoAction);

		}

		Connexion3D c3d;
		bool verbose = false;

		/// <summary>
		/// Tolerance for treating a value as being at plus or minus 1, or at zero.
		/// </summary>
		double epsilon = .2;
		/// <summary>
		/// Scales the rotation angle into a playback rate: v = 1 + rAngle * maxFast, so an angle of
		/// 0.5 gives a rate of 2.
		/// </summary>
		double maxFast = 2;

		enum ActionType
		{
			NoAction,
			DoneAction,
			RateUpSmall,
			RateDownSmall,
			RateUpLarge,
			RateDownLarge,
			FastBackward,
			FastForward,
			NextTrack,
			PreviousTrack
		}

		ActionType nextAction;
		double nextAmount;

		/// <summary>
		/// Keeps a nested call from running the scheduling logic twice at once.
		/// </summary>
		bool in_OnSensorEvent = false;

		private void ScheduleAction(ActionType type)
		{
			ScheduleAction(type, 10);
		}

		private void ScheduleAction(ActionType type, double amount)
		{
			Debug.WriteLineIf(verbose,
				string.Format("Scheduling Action Type {0}({1})", type, amount));
			nextAction = type;
			nextAmount = amount;
		}

		private void c3d_OnSensorEvent(double tX, double tY, double tZ, double rX, double rY, double rZ, double rAngle, double period)
		{
			if(!in_OnSensorEvent)
			{
				in_OnSensorEvent = true;
				double v;
				// Past an angle of 1, v becomes infinity, which makes FastForward jump 10 seconds
				// instead of setting a rate. For example, 0.4 gives 1.8, and 1.2 gives infinity.
				if(rAngle > 1)
					v = double.PositiveInfinity;
				else
					v = 1 + rAngle * maxFast;

				// The checks run in order and a later match overwrites an earlier one. For
				// example, rX -0.9, rY -0.9 and angle 0.9 first schedule RateUpLarge, and then
				// FastForward replaces it.
				if(nextAction == ActionType.NoAction)
				{
					if(rX < -1 + epsilon && rAngle > 1 - epsilon)
						ScheduleAction(ActionType.RateUpLarge);
					if(rX > 1 - epsilon && rAngle > 1 - epsilon)
						ScheduleAction(ActionType.RateDownLarge);
					if(rZ < -1 + epsilon && rAngle > 1 - epsilon)
						ScheduleAction(ActionType.NextTrack);
					if(rZ > 1 - epsilon && rAngle > 1 - epsilon)
						ScheduleAction(ActionType.PreviousTrack);

					if(rY < -1 + epsilon)
						ScheduleAction(ActionType.FastForward, v);
					if(rY > 1 - epsilon)
						ScheduleAction(ActionType.FastBackward, v);
				}
				// This block also runs right after the block above has scheduled a fast seek in
				// the same call.
				if(nextAction == ActionType.DoneAction
					|| nextAction == ActionType.FastBackward
					|| nextAction == ActionType.FastForward)
				{
					// Rest means every component lies within epsilon of zero; the rY checks that
					// follow can still replace the NoAction set here.
					if(rAngle < epsilon
						&& -epsilon < rX && rX < epsilon
						&& -epsilon < rY && rY < epsilon
						&& -epsilon < rZ && rZ < epsilon)
						ScheduleAction(ActionType.NoAction);

					if(rY < -1 + epsilon)
						ScheduleAction(ActionType.FastForward, v);
					if(rY > 1 - epsilon)
						ScheduleAction(ActionType.FastBackward, v);
					// The playback rate goes back to normal once the controller is back at rest,
					// which ends fast playback.
					if(nextAction == ActionType.NoAction)
						wmpc.settings.rate = 1;
				}
				in_OnSensorEvent = false;
			}
		}

		private void c3d_OnKeyEvent(int code, Connexion3D.KeyEventType type)
		{
			Debug.WriteLineIf(verbose, string.Format("{0}({1})", type, code));
		}

		WindowsMediaPlayerClass wmpc;
		bool inSetMedia = false;

		private void wmpc_PositionChange(double oldPosition, double newPosition)
		{
		}

		private void wmpc_MediaChange(object Item)
		{
			SetMedia((IWMPMedia)Item);
		}

		private void SetMedia(IWMPMedia m)
		{
			Debug.WriteLine(string.Format("{0} {1}", wmpc.currentMedia.isIdentical[m], m.getItemInfo("Title")));
			// Events that are not about the current media are ignored.
			if(!wmpc.currentMedia.isIdentical[m])
				return;
			if(m != null && m.getItemInfo("MediaType") != "audio")
				return;
			// Selecting the list item below fires lvPlayList_ItemSelectionChanged, which calls
			// playItem; this flag stops any nested SetMedia call from redoing the update.
			if(!inSetMedia)
			{
				inSetMedia = true;
				if(m != null)
				{
					tbTitle.Text = m.getItemInfo("Title");
					tbArtist.Text = m.getItemInfo("Author");
					SetPositionMaximum(m.duration);
					string ratingString = m.getItemInfo("UserRating");
					int rating = 0;
					// If the rating text does not parse, TryParse leaves rating at 0.
					int.TryParse(ratingString, out rating);
					pbRating.Value = rating;
					lRatingPercent.Text = string.Format("({0}%)", rating);
					lRatingStars.Text = "";
					// One star for each threshold above 1 that the rating reaches. For example, 50
					// reaches 21 and 41, giving 2 stars, while 99 gives 5.
					foreach(int starRating in starRatings)
					{
						if(starRating > 1 && rating >= starRating)
							lRatingStars.Text += "«";
					}
					for(int i = 0; i < lvPlayList.Items.Count; i++)
					{
						if(m.isIdentical[(IWMPMedia)lvPlayList.Items[i].Tag])
						{
							lvPlayList.Items[i].Selected = true;
							lvPlayList.Select();
							// Index 3 is the rating cell: the fourth string built in
							// wmpc_CurrentPlaylistChange.
							lvPlayList.Items[i].SubItems[3].Text = lRatingPercent.Text;
							break;
						}
					}
				}
				else
				{
					tbTitle.Clear();
					tbArtist.Clear();
					ResetPosition();
				}
				inSetMedia = false;
			}
		}

		private void ResetPosition()
		{
			SetPosition(0);
			SetPositionMaximum(1);
		}

		private void SetPosition(double position)
		{
			// The position is truncated and clamped to the bar's range. For example, 12.7 seconds
			// with a maximum of 200 gives 12; both controls are written only when the value
			// changes.
			int i = (int)position;
			i = Math.Max(i, pbPosition.Minimum);
			i = Math.Min(i, pbPosition.Maximum);
			if(i != pbPosition.Value)
			{
				pbPosition.Value = i;
				tbPosition.Value = i;
			}
		}

		private void SetPositionMaximum(double position)
		{
			// Rounding up keeps every truncated position within range. For example, 185.2 gives a
			// maximum of 186.
			int a = (int)Math.Ceiling(position);
			pbPosition.Maximum = a;
			tbPosition.Maximum = a;
		}

		/// <summary>
		/// The index is the star count that TakeAction steps between, and the value is the rating
		/// stored for that count.
		/// </summary>
		int[] starRatings = new int[6] { 1, 21, 41, 61, 81, 99 };

		private void wmpc_CurrentPlaylistChange(WMPPlaylistChangeEventType change)
		{
			lvPlayList.BeginUpdate();
			lvPlayList.Items.Clear();
			// The list is rebuilt from scratch, and each item's Tag holds its IWMPMedia, which
			// SetMedia matches against and playItem plays.
			for(int i = 0; i < wmpc.currentPlaylist.count; i++)
			{
				IWMPMedia m = wmpc.currentPlaylist[i];
				ListViewItem n = new ListViewItem(
					new string[] {
						m.getItemInfo("Title"),
						m.getItemInfo("Author"),
						"",
						string.Format("({0}%)", m.getItemInfo("UserRating"))
					});
				n.Tag = m;
				lvPlayList.Items.Add(n);
			}
			lvPlayList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			lvPlayList.EndUpdate();
		}

		private void bSelectPlayList_Click(object sender, EventArgs e)
		{
			ofd_PlayList.InitialDirectory = Environment.GetFolderPath(
				Environment.SpecialFolder.MyMusic) + @"\PlayLists";
			if(ofd_PlayList.ShowDialog() == DialogResult.OK)
			{
				tbPlayList.Text = ofd_PlayList.FileName;
				wmpc.URL = tbPlayList.Text;
				// Called directly so the list is refreshed as soon as the URL is set.
				wmpc_CurrentPlaylistChange(WMPPlaylistChangeEventType.wmplcUnknown);
			}
		}

		private void tTicker_Tick(object sender, EventArgs e)
		{
			if(wmpc.currentMedia == null)
				ResetPosition();
			else
				SetPosition(wmpc.currentPosition);
			if(nextAction != ActionType.NoAction
				&& nextAction != ActionType.DoneAction)
			{
				TakeAction(nextAction, nextAmount);
				// Fast seeks stay pending, so they repeat on every tick until the controller is
				// back at rest.
				if(nextAction != ActionType.FastBackward
					&& nextAction != ActionType.FastForward)
					ScheduleAction(ActionType.DoneAction);
			}
		}

		private void lvPlayList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if(lvPlayList.SelectedItems.Count == 1)
			{
				wmpc.controls.playItem((IWMPMedia)lvPlayList.SelectedItems[0].Tag);
			}
		}

		private void TakeAction(ActionType type)
		{
			TakeAction(type, 10);
		}

		private void TakeAction(ActionType type, double amount)
		{
			Debug.WriteLineIf(verbose,
				string.Format("Taking Action Type {0}({1})", type, amount));
			switch(type)
			{
				case ActionType.RateUpSmall:
					if(wmpc.currentMedia != null)
					{
						// Small steps start from the displayed bar value and stay within 0 to 99.
						int rating = Math.Min(99, pbRating.Value + 1);
						wmpc.currentMedia.setItemInfo("UserRating", rating.ToString());
					}
					break;
				case ActionType.RateDownSmall:
					if(wmpc.currentMedia != null)
					{
						int rating = Math.Max(0, pbRating.Value - 1);
						wmpc.currentMedia.setItemInfo("UserRating", rating.ToString());
					}
					break;
				case ActionType.RateUpLarge:
					if(wmpc.currentMedia != null)
					{
						// The next star level above the displayed count, capped at 5. For example,
						// 2 stars gives index 3, which is 61; stepping down from 2 uses index 1,
						// which is 21.
						int rating = starRatings[Math.Min(5, lRatingStars.Text.Length + 1)];
						wmpc.currentMedia.setItemInfo("UserRating", rating.ToString());
					}
					break;
				case ActionType.RateDownLarge:
					if(wmpc.currentMedia != null)
					{
						int rating = starRatings[Math.Max(0, lRatingStars.Text.Length - 1)];
						wmpc.currentMedia.setItemInfo("UserRating", rating.ToString());
					}
					break;
				case ActionType.FastBackward:
					// The amount is ignored here; each call goes back 10 seconds.
					wmpc.currentPosition -= 10;
					break;
				case ActionType.FastForward:
					if(double.IsInfinity(amount))
						wmpc.currentPosition += 10;
					else
						wmpc.settings.rate = amount;
					break;
				case ActionType.NextTrack:
					wmpc.next();
					break;
				case ActionType.PreviousTrack:
					wmpc.previous();
					break;
				default:
					Debug.Write(string.Format("Invalid Action = {0}, Amount = {1}", type, amount));
					break;
			}
		}

		private void fMain_KeyDown(object sender, KeyEventArgs e)
		{
			ActionType action;
			double amount = 10;
			// Right arrow passes infinity, so each press jumps ahead rather than changing the rate.
			switch(e.KeyCode)
			{
				case Keys.A:
					action = ActionType.RateUpLarge;
					break;
				case Keys.Z:
					action = ActionType.RateDownLarge;
					break;
				case Keys.Left:
					action = ActionType.FastBackward;
					break;
				case Keys.Right:
					action = ActionType.FastForward;
					amount = double.PositiveInfinity;
					break;
				case Keys.Down:
					action = ActionType.NextTrack;
					break;
				case Keys.Up:
					action = ActionType.PreviousTrack;
					break;
				default:
					Debug.Write(string.Format("Invalid Key Code = {0}\n", e.KeyValue));
					return;
			}
			// Keys skip the nextAction scheduler and act immediately; marking the event handled
			// and suppressing the key press stops the form's default handling of these keys.
			TakeAction(action, amount);
			e.Handled = true;
			e.SuppressKeyPress = true;
		}

		private void fMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}
	}
}
