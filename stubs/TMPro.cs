// Stand-in for TextMesh Pro (TMPro): the text component, as plain state.
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshProUGUI : Graphic
    {
        public string text = "";
    }
}
