// Stand-in for Standard Assets' cross-platform input (UnityStandardAssets.CrossPlatformInput), which no
// registry here serves: named virtual axes, 0 until set, and the touch button that drives one.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
        public static void SetAxis(string name, float value) => axes[name] = value;
    }

    public class AxisTouchButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public string axisName = "Horizontal";
        public float axisValue = 1;

        public void OnPointerDown(PointerEventData data) => CrossPlatformInputManager.SetAxis(axisName, axisValue);
        public void OnPointerUp(PointerEventData data) => CrossPlatformInputManager.SetAxis(axisName, 0);
    }
}
