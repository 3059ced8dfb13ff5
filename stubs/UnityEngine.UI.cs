// Stand-in for Unity's UI components: only the types that src/ names.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
	}

	public class Image : MonoBehaviour
	{
	}
}
