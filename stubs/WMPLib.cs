// Stand-in for the media player's COM library (WMPLib), which these machines lack. It holds only the
// members fMain calls: it loads a .wpl playlist, reads each item's tags with TagLibSharp and keeps a
// playback position that runs with the clock. It makes no sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace WMPLib
{
	public enum WMPPlaylistChangeEventType
	{
		wmplcUnknown
	}

	public delegate void _WMPOCXEvents_currentPlaylistChangeEventHandler(WMPPlaylistChangeEventType change);
	public delegate void _WMPOCXEvents_mediaChangeEventHandler(object Item);

	public interface IWMPMedia
	{
		string getItemInfo(string name);
		void setItemInfo(string name, string value);
		double duration { get; }
		WMPIdentity isIdentical { get; }
	}

	/// <summary>
	/// Lets a media item be compared with another as isIdentical[other].
	/// </summary>
	public class WMPIdentity
	{
		IWMPMedia m;

		internal WMPIdentity(IWMPMedia m)
		{
			this.m = m;
		}

		public bool this[IWMPMedia other]
		{
			get { return other == m; }
		}
	}

	class WMPMedia : IWMPMedia
	{
		WindowsMediaPlayerClass p;
		Dictionary<string, string> info = new Dictionary<string, string>();
		double d;

		public WMPMedia(WindowsMediaPlayerClass player, string path)
		{
			p = player;
			info["Title"] = Path.GetFileNameWithoutExtension(path);
			info["Author"] = "";
			info["MediaType"] = "";
			info["UserRating"] = "0";
			try
			{
				using(TagLib.File f = TagLib.File.Create(path))
				{
					if(!string.IsNullOrEmpty(f.Tag.Title))
						info["Title"] = f.Tag.Title;
					info["Author"] = f.Tag.JoinedPerformers;
					TagLib.MediaTypes t = f.Properties.MediaTypes;
					if((t & TagLib.MediaTypes.Video) != 0)
						info["MediaType"] = "video";
					else if((t & TagLib.MediaTypes.Photo) != 0)
						info["MediaType"] = "photo";
					else if((t & TagLib.MediaTypes.Audio) != 0)
						info["MediaType"] = "audio";
					d = f.Properties.Duration.TotalSeconds;
				}
			}
			catch(Exception e)
			{
				// A missing or unreadable file stays in the list under its name, as in the player.
				System.Diagnostics.Debug.WriteLine(e.Message);
			}
		}

		public string getItemInfo(string name)
		{
			string v;
			return info.TryGetValue(name, out v) ? v : "";
		}

		public void setItemInfo(string name, string value)
		{
			info[name] = value;
			p.RaiseMediaChange(this);
		}

		public double duration
		{
			get { return d; }
		}

		public WMPIdentity isIdentical
		{
			get { return new WMPIdentity(this); }
		}
	}

	public class WMPPlaylist
	{
		internal List<IWMPMedia> items = new List<IWMPMedia>();

		public int count
		{
			get { return items.Count; }
		}

		public IWMPMedia this[int index]
		{
			get { return items[index]; }
		}
	}

	/// <summary>
	/// The player. As in the player's own class, its controls and settings are members of it, so
	/// controls and settings return the player itself.
	/// </summary>
	public class WindowsMediaPlayerClass
	{
		SynchronizationContext sc = SynchronizationContext.Current;
		IWMPMedia current;
		double position;
		DateTime since = DateTime.Now;
		double r = 1;

		public event _WMPOCXEvents_currentPlaylistChangeEventHandler currentPlaylistChange;
		public event _WMPOCXEvents_mediaChangeEventHandler mediaChange;

		public WMPPlaylist currentPlaylist { get; private set; } = new WMPPlaylist();

		public IWMPMedia currentMedia
		{
			get { return current; }
		}

		public WindowsMediaPlayerClass controls
		{
			get { return this; }
		}

		public WindowsMediaPlayerClass settings
		{
			get { return this; }
		}

		/// <summary>
		/// Setting a .wpl playlist's path loads it and starts its first item.
		/// </summary>
		public string URL
		{
			set
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(value));
				WMPPlaylist l = new WMPPlaylist();
				foreach(XElement e in XDocument.Load(value).Root.Elements("body").Elements("seq").Elements("media"))
					l.items.Add(new WMPMedia(this, Path.Combine(dir, (string)e.Attribute("src"))));
				currentPlaylist = l;
				Post(delegate
				{
					if(currentPlaylistChange != null)
						currentPlaylistChange(WMPPlaylistChangeEventType.wmplcUnknown);
				});
				if(l.count > 0)
					playItem(l[0]);
			}
		}

		public void playItem(IWMPMedia m)
		{
			current = m;
			currentPosition = 0;
			RaiseMediaChange(m);
		}

		public void next()
		{
			Step(1);
		}

		public void previous()
		{
			Step(-1);
		}

		void Step(int by)
		{
			int i = currentPlaylist.items.IndexOf(current) + by;
			if(i >= 0 && i < currentPlaylist.count)
				playItem(currentPlaylist[i]);
		}

		public double rate
		{
			get { return r; }
			set
			{
				// Fixes the position reached at the old rate before the new one applies.
				currentPosition = currentPosition;
				r = value;
			}
		}

		/// <summary>
		/// The position in seconds, which runs with the clock at the rate, within 0 and the duration.
		/// </summary>
		public double currentPosition
		{
			get
			{
				if(current == null)
					return 0;
				double p = position + (DateTime.Now - since).TotalSeconds * r;
				return Math.Max(0, Math.Min(current.duration, p));
			}
			set
			{
				position = value;
				since = DateTime.Now;
				position = currentPosition;
			}
		}

		internal void RaiseMediaChange(IWMPMedia m)
		{
			Post(delegate
			{
				if(mediaChange != null)
					mediaChange(m);
			});
		}

		// The player's events reach the thread that made it through its message loop, after the call
		// that caused them has returned.
		void Post(Action a)
		{
			if(sc != null)
				sc.Post(delegate { a(); }, null);
			else
				a();
		}
	}
}
