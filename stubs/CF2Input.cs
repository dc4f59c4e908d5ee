// Stand-in for the touch-control asset (ControlFreak2): the axes of the on-screen rig as the game
// reads them. The host's touch rig sets a value with SetAxis; an axis never set reads 0.
using System.Collections.Generic;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name)
        {
            return axes.GetValueOrDefault(name);
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }
    }
}
