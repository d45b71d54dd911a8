/*
 * Wraps a TDxInput device and relays its input as two events. The constructor creates the device,
 * subscribes to sensor input, key up, key down and device change, and then connects. Each sensor
 * reading is scaled by the running maximum translation component and forwarded through
 * OnSensorEvent with the unscaled rotation axis and the sensor period. Key codes go out through
 * OnKeyEvent tagged Up or Down; when no subscriber is attached they are only logged.
 */
using System;
using TDx.TDxInput;
using System.Diagnostics;

namespace wmp3d
{
	public class Connexion3D
	{
		public delegate void KeyEvent(int code, KeyEventType type);
		public delegate void SensorEvent(double tX, double tY, double tZ, double rX, double rY, double rZ, double rAngle, double period);

		Device d;
		Sensor s;

		/// <summary>
		/// Backing field of Amplitude; it starts at zero and is updated only in d_SensorInput.
		/// </summary>
		double m;
		bool verbose = false;

		public event SensorEvent OnSensorEvent;
		public event KeyEvent OnKeyEvent;

		public Connexion3D()
		{
			d = new Device();
			s = d.Sensor;
			s.SensorInput += d_SensorInput;
			d.Keyboard.KeyDown += d_KeyDown;
			d.Keyboard.KeyUp += d_KeyUp;
			d.DeviceChange += d_DeviceChange;
			// Connecting comes last, so every handler above is already attached when input starts
			// to arrive.
			d.Connect();
		}

		public Device Device
		{
			get { return d; }
		}

		public double Amplitude
		{
			get { return m; }
		}

		public bool IsConnected
		{
			get { return d.IsConnected; }
		}

		private void d_KeyUp(int keyCode)
		{
			Debug.WriteLineIf(verbose, string.Format("KeyUp Code: {0}", keyCode));
			if(OnKeyEvent != null)
			{
				OnKeyEvent(keyCode, KeyEventType.Up);
			}
		}

		private void d_KeyDown(int keyCode)
		{
			Debug.WriteLineIf(verbose, string.Format("KeyDown Code: {0}", keyCode));
			if(OnKeyEvent != null)
			{
				OnKeyEvent(keyCode, KeyEventType.Down);
			}
		}

		public enum KeyEventType
		{
			Up,
			Down
		}

		private void d_SensorInput()
		{
			// Any exception from reading the sensor or from an OnSensorEvent subscriber is written
			// to debug output and swallowed here, so it does not leave this handler.
			try
			{
				AngleAxis r = d.Sensor.Rotation;
				Vector3D v = d.Sensor.Translation;
				Debug.WriteLineIf(verbose, string.Format("Vector: ({0:0.00},{1:0.00},{2:0.00}) | "
					+ "Rotation: ({3:0.00},{4:0.00},{5:0.00}) Angle={6:0.00}",
					v.X, v.Y, v.Z, r.X, r.Y, r.Z, r.Angle));
				Debug.Assert(v.Length - Math.Sqrt(v.X * v.X + v.Y * v.Y + v.Z * v.Z) < .001);
				// Amplitude only grows: it keeps the largest translation component seen so far,
				// and translations below are divided by it. While it is still zero they are
				// divided by 1, so no division yields infinity or NaN.
				m = Math.Max(m, v.X);
				m = Math.Max(m, v.Y);
				m = Math.Max(m, v.Z);
				double k = m > 0 ? m : 1;
				if(OnSensorEvent != null)
				{
					// Only the translation and the rotation angle are divided by k; the axis
					// components go out unchanged. For example, with m at 0.5 and an angle of 0.4,
					// the subscriber receives rAngle 0.8.
					OnSensorEvent(
						v.X / k,
						v.Y / k,
						v.Z / k,
						r.X,
						r.Y,
						r.Z,
						r.Angle / k,
						d.Sensor.Period);
				}
                GC.Collect();
			}
			catch(Exception e)
			{
				Debug.WriteLine(e);
			}
		}

		private void d_DeviceChange(int reserved)
		{
			Debug.WriteLine(reserved);
		}
	}
}
