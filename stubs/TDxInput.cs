// Stand-in for the 3D controller driver's COM library (TDx.TDxInput); these machines have no such
// device. In its place, after Connect() it reads lines as they arrive from the file or named pipe that
// the environment variable TDXINPUT_FILE names:
//   tx ty tz rx ry rz angle period   sets Translation, Rotation and Period and raises SensorInput
//   down N / up N                    raises KeyDown / KeyUp with the key code N
// Without the variable the device is connected and quiet.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace TDx.TDxInput
{
	public class Vector3D
	{
		public double X, Y, Z;

		public double Length
		{
			get { return Math.Sqrt(X * X + Y * Y + Z * Z); }
		}
	}

	public class AngleAxis
	{
		public double X, Y, Z, Angle;
	}

	public class Sensor
	{
		public Vector3D Translation = new Vector3D();
		public AngleAxis Rotation = new AngleAxis();
		public double Period;
		public event Action SensorInput;

		internal void Input(double[] v)
		{
			Translation = new Vector3D { X = v[0], Y = v[1], Z = v[2] };
			Rotation = new AngleAxis { X = v[3], Y = v[4], Z = v[5], Angle = v[6] };
			Period = v[7];
			if(SensorInput != null)
				SensorInput();
		}
	}

	public class Keyboard
	{
		public event Action<int> KeyDown;
		public event Action<int> KeyUp;

		internal void Input(bool down, int code)
		{
			Action<int> e = down ? KeyDown : KeyUp;
			if(e != null)
				e(code);
		}
	}

	public class Device
	{
		public Sensor Sensor = new Sensor();
		public Keyboard Keyboard = new Keyboard();
		public bool IsConnected;
		public event Action<int> DeviceChange;

		public void Connect()
		{
			IsConnected = true;
			string path = Environment.GetEnvironmentVariable("TDXINPUT_FILE");
			if(string.IsNullOrEmpty(path))
				return;
			// The driver's events reach the thread that connected, through its message loop.
			SynchronizationContext sc = SynchronizationContext.Current;
			Thread t = new Thread(delegate()
			{
				using(StreamReader r = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				{
					while(true)
					{
						string line = r.ReadLine();
						if(line == null)
							Thread.Sleep(20);
						else if(sc != null)
							sc.Post(delegate { Input(line); }, null);
						else
							Input(line);
					}
				}
			});
			t.IsBackground = true;
			t.Start();
		}

		void Input(string line)
		{
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			int code;
			double[] v = new double[8];
			if(w.Length == 2 && (w[0] == "down" || w[0] == "up") && int.TryParse(w[1], out code))
				Keyboard.Input(w[0] == "down", code);
			else if(w.Length == 8 && Enumerable.Range(0, 8).All(i => double.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])))
				Sensor.Input(v);
		}
	}
}
