// Small working replacement for FastControls, the on-screen touch buttons, with only the members
// that src/ calls. The renderer holds the layout of named buttons; the host presses and releases
// them.
using System.Collections.Generic;
using UnityEngine;

namespace FastControls
{
    public class FastControlsRenderer : MonoBehaviour
    {
        public List<Button> buttons = new List<Button>();

        public Button GetButtonByName(string name)
        {
            return buttons.Find(b => b.name == name);
        }
    }

    public class Button
    {
        public string name;
        // True while the button is held down.
        public bool isDown;
    }
}
