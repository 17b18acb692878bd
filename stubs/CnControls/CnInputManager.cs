// Stand-in for the CnControls asset's touch joystick and buttons: the host's part moves an axis or
// presses and releases a button as a finger on the screen would.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
	public static class CnInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<string, int> downFrame = new Dictionary<string, int>(), upFrame = new Dictionary<string, int>();

		public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
		/// <summary>True only in the frame after the press.</summary>
		public static bool GetButtonDown(string buttonName) => downFrame.GetValueOrDefault(buttonName, -1) == Time.frameCount;
		public static bool GetButtonUp(string buttonName) => upFrame.GetValueOrDefault(buttonName, -1) == Time.frameCount;

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;
		public static void Press(string buttonName) => downFrame[buttonName] = Time.frameCount + 1;
		public static void Release(string buttonName) => upFrame[buttonName] = Time.frameCount + 1;
	}
}
