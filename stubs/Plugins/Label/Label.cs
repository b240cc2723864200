// Stand-in for the outside UI text-label component that ArabAllignment looks for on its object
// (GetComponent<Label>() != null). Nothing in the code reads or sets anything on it.
public class Label : UnityEngine.MonoBehaviour
{
}
