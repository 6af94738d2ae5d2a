// Stand-in for the GUI animator asset (GUIAnimator.GUIAnimSystemFREE): a move in or out places the panel
// at once, as the animation would leave it.
namespace GUIAnimator
{
    public class GUIAnimSystemFREE
    {
        public static readonly GUIAnimSystemFREE Instance = new GUIAnimSystemFREE();
        public bool m_AutoAnimation = true;

        public void MoveIn(UnityEngine.Transform trans, bool isRecursive) { trans.gameObject.SetActive(true); }
        public void MoveOut(UnityEngine.Transform trans, bool isRecursive) { trans.gameObject.SetActive(false); }
    }
}
