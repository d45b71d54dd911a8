using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace wmp3d.Tests
{
	public class PlayerTests
	{
		static string Three()
		{
			return Ui.Playlist("One|Alice|30", "Two|Bob|40", "Three|Carol|20");
		}

		[Fact]
		public void StartsWithItsGroupsAndNothingPlaying()
		{
			Ui.Run(null, f =>
			{
				foreach(string name in new[] { "lvPlayList", "gbNowPlaying", "gbRating", "gbPosition" })
					Assert.True(f.Get<Control>(name).Visible);
				Ui.Pump(() => false, 300);
				Assert.Equal(0, f.Get<ProgressBar>("pbPosition").Value);
				Assert.Equal(0, f.Get<TrackBar>("tbPosition").Value);
			});
		}

		[Fact]
		public void OpenListsThePlaylistAndCancelChangesNothing()
		{
			string wpl = Three();
			Ui.Run(null, f =>
			{
				f.Play(wpl);
				ListView l = f.Get<ListView>("lvPlayList");
				Assert.Equal(wpl, f.Get<TextBox>("tbPlayList").Text);
				Assert.Equal(3, l.Items.Count);
				Assert.Equal(new[] { "Two", "Bob", "", "(0%)" }, new[] { 0, 1, 2, 3 }.Select(i => l.Items[1].SubItems[i].Text));

				f.Open(null);
				Ui.Pump(() => false, 300);
				Assert.Equal(wpl, f.Get<TextBox>("tbPlayList").Text);
				Assert.Equal(3, l.Items.Count);
				Assert.Equal("One", f.Get<TextBox>("tbTitle").Text);
			});
		}

		[Fact]
		public void NowPlayingShowsTheTrackAndItsPositionFollows()
		{
			string wpl = Three();
			Ui.Run(null, f =>
			{
				f.Play(wpl);
				Assert.Equal("Alice", f.Get<TextBox>("tbArtist").Text);
				Assert.Equal("(0%)", f.Get<Label>("lRatingPercent").Text);
				Assert.Equal("", f.Get<Label>("lRatingStars").Text);
				Assert.Equal(0, f.Get<ProgressBar>("pbRating").Value);
				Assert.Equal(30, f.Get<ProgressBar>("pbPosition").Maximum);
				Assert.Equal(30, f.Get<TrackBar>("tbPosition").Maximum);
				Assert.True(f.Get<ListView>("lvPlayList").Items[0].Selected);
				Assert.True(Ui.Pump(() => f.Get<ProgressBar>("pbPosition").Value >= 1));
				Assert.Equal(f.Get<ProgressBar>("pbPosition").Value, f.Get<TrackBar>("tbPosition").Value);
			});
		}

		[Fact]
		public void SelectingARowPlaysIt()
		{
			string wpl = Three();
			Ui.Run(null, f =>
			{
				f.Play(wpl);
				f.Get<ListView>("lvPlayList").Items[2].Selected = true;
				Assert.True(Ui.Pump(() => f.Get<TextBox>("tbTitle").Text == "Three"));
				Assert.Equal("Carol", f.Get<TextBox>("tbArtist").Text);
				Assert.Equal(20, f.Get<ProgressBar>("pbPosition").Maximum);
			});
		}

		[Fact]
		public void RatingKeysStepThroughTheStars()
		{
			string wpl = Three();
			Ui.Run(null, f =>
			{
				f.Play(wpl);
				Label percent = f.Get<Label>("lRatingPercent");
				string stars = "";
				foreach(int r in new[] { 21, 41, 61, 81, 99, 99 })
				{
					f.Press(Keys.A);
					Assert.True(Ui.Pump(() => percent.Text == "(" + r + "%)"));
					stars = stars.Length < 5 ? stars + "«" : stars;
					Assert.Equal(stars, f.Get<Label>("lRatingStars").Text);
					Assert.Equal(r, f.Get<ProgressBar>("pbRating").Value);
					Assert.Equal(percent.Text, f.Get<ListView>("lvPlayList").Items[0].SubItems[3].Text);
				}
				foreach(int r in new[] { 81, 61, 41, 21, 1, 1 })
				{
					f.Press(Keys.Z);
					Assert.True(Ui.Pump(() => percent.Text == "(" + r + "%)"));
				}
				Assert.Equal("", f.Get<Label>("lRatingStars").Text);
			});
		}

		[Fact]
		public void ArrowKeysSeekAndChangeTrackAndOtherKeysDoNothing()
		{
			string wpl = Three();
			Ui.Run(null, f =>
			{
				f.Play(wpl);
				ProgressBar position = f.Get<ProgressBar>("pbPosition");
				f.Press(Keys.Right);
				f.Press(Keys.Right);
				Assert.True(Ui.Pump(() => position.Value >= 20));
				f.Press(Keys.Left);
				Assert.True(Ui.Pump(() => position.Value >= 10 && position.Value < 20));

				f.Press(Keys.B);
				Ui.Pump(() => false, 300);
				Assert.Equal("One", f.Get<TextBox>("tbTitle").Text);
				Assert.Equal("(0%)", f.Get<Label>("lRatingPercent").Text);

				f.Press(Keys.Down);
				Assert.True(Ui.Pump(() => f.Get<TextBox>("tbTitle").Text == "Two"));
				Assert.True(f.Get<ListView>("lvPlayList").Items[1].Selected);
				Assert.True(Ui.Pump(() => position.Value < 10));
				f.Press(Keys.Up);
				Assert.True(Ui.Pump(() => f.Get<TextBox>("tbTitle").Text == "One"));
			});
		}

		[Fact]
		public void ARatingThatIsNotANumberShowsZero()
		{
			string wpl = Three();
			Ui.Run(null, f =>
			{
				f.Play(wpl);
				f.Press(Keys.A);
				Assert.True(Ui.Pump(() => f.Get<Label>("lRatingPercent").Text == "(21%)"));
				WMPLib.WindowsMediaPlayerClass player = (WMPLib.WindowsMediaPlayerClass)f.Field("wmpc");
				player.currentMedia.setItemInfo("UserRating", "lots");
				Assert.True(Ui.Pump(() => f.Get<ProgressBar>("pbRating").Value == 0));
				Assert.Equal("(0%)", f.Get<Label>("lRatingPercent").Text);
				Assert.Equal("", f.Get<Label>("lRatingStars").Text);
			});
		}

		[Fact]
		public void ChangesToOtherMediaAndMediaThatIsNotAudioAreIgnored()
		{
			string wpl = Ui.Playlist("One|Alice|30", "picture");
			Ui.Run(null, f =>
			{
				f.Play(wpl);
				WMPLib.WindowsMediaPlayerClass player = (WMPLib.WindowsMediaPlayerClass)f.Field("wmpc");
				player.currentPlaylist[1].setItemInfo("UserRating", "50");
				Ui.Pump(() => false, 300);
				Assert.Equal("(0%)", f.Get<Label>("lRatingPercent").Text);

				f.Press(Keys.Down);
				Ui.Pump(() => false, 300);
				Assert.Same(player.currentPlaylist[1], player.currentMedia);
				Assert.Equal("One", f.Get<TextBox>("tbTitle").Text);
				Assert.Equal(30, f.Get<ProgressBar>("pbPosition").Maximum);
			});
		}
	}
}
