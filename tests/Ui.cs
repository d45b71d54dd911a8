using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace wmp3d.Tests
{
	/// <summary>
	/// Runs fMain on a thread of its own with a Windows Forms message loop, as Program does, and
	/// writes the media that the tests play.
	/// </summary>
	static class Ui
	{
		// Mono's Windows Forms posts every synchronization context's work to the thread that made the
		// first one, so all the forms of the tests are built on one thread.
		static BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread t = new Thread(delegate()
			{
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				foreach(Action a in work.GetConsumingEnumerable())
					a();
			});
			t.IsBackground = true;
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
		}

		/// <summary>
		/// Builds fMain as Program does, with the stand-in controller reading the file tdx (or none),
		/// shows it and hands it to the test.
		/// </summary>
		public static void Run(string tdx, Action<fMain> test)
		{
			TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
			work.Add(delegate
			{
				try
				{
					Environment.SetEnvironmentVariable("TDXINPUT_FILE", tdx);
					using(fMain f = new fMain())
					{
						f.Show();
						test(f);
					}
					done.SetResult(true);
				}
				catch(Exception e)
				{
					done.SetException(e);
				}
			});
			done.Task.GetAwaiter().GetResult();
		}

		/// <summary>
		/// Runs the message loop until the condition holds, or for ms milliseconds at the most.
		/// </summary>
		public static bool Pump(Func<bool> until, int ms = 3000)
		{
			Stopwatch w = Stopwatch.StartNew();
			while(!until() && w.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return until();
		}

		public static T Get<T>(this fMain f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true)[0];
		}

		public static object Field(this object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		public static void Press(this fMain f, Keys k)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(k) });
		}

		/// <summary>
		/// Clicks Open..., then in the dialog types the path and accepts it, or cancels it when the
		/// path is null.
		/// </summary>
		public static void Open(this fMain f, string path)
		{
			SynchronizationContext.Current.Post(delegate
			{
				Form d = Application.OpenForms[Application.OpenForms.Count - 1];
				if(path == null)
					d.CancelButton.PerformClick();
				else
				{
					d.ActiveControl.Text = path;
					d.AcceptButton.PerformClick();
				}
			}, null);
			f.Get<Button>("bSelectPlayList").PerformClick();
		}

		/// <summary>
		/// Opens a playlist whose first track is "One" and waits until it is shown as playing.
		/// </summary>
		public static void Play(this fMain f, string wpl)
		{
			f.Open(wpl);
			Assert.True(Pump(() => f.Get<TextBox>("tbTitle").Text == "One"));
		}

		/// <summary>
		/// Writes a playlist of silent WAV files, one a track given as "title|artist|seconds", and
		/// "picture" for an image, and returns its path.
		/// </summary>
		public static string Playlist(params string[] tracks)
		{
			string dir = Path.Combine(Path.GetTempPath(), "wmp3d-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string media = "";
			for(int i = 0; i < tracks.Length; i++)
			{
				string[] t = tracks[i].Split('|');
				string name = i + (t.Length == 1 ? ".png" : ".wav");
				string path = Path.Combine(dir, name);
				if(t.Length == 1)
					new Bitmap(2, 2).Save(path, System.Drawing.Imaging.ImageFormat.Png);
				else
				{
					Wav(path, int.Parse(t[2]));
					using(TagLib.File file = TagLib.File.Create(path))
					{
						file.Tag.Title = t[0];
						file.Tag.Performers = new[] { t[1] };
						file.Save();
					}
				}
				media += string.Format("<media src=\"{0}\"/>", name);
			}
			string wpl = Path.Combine(dir, "list.wpl");
			File.WriteAllText(wpl, "<?wpl version=\"1.0\"?><smil><body><seq>" + media + "</seq></body></smil>");
			return wpl;
		}

		// Silence: 8-bit mono PCM at 1000 samples a second.
		static void Wav(string path, int seconds)
		{
			using(BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				int n = 1000 * seconds;
				w.Write("RIFF".ToCharArray());
				w.Write(36 + n);
				w.Write("WAVEfmt ".ToCharArray());
				w.Write(16);
				w.Write((short)1);
				w.Write((short)1);
				w.Write(1000);
				w.Write(1000);
				w.Write((short)1);
				w.Write((short)8);
				w.Write("data".ToCharArray());
				w.Write(n);
				for(int i = 0; i < n; i++)
					w.Write((byte)128);
			}
		}
	}
}
