// Stand-in for Unity's UI package (UnityEngine.UI): a Text holds its string and a Button is a
// component to find. Clicks are delivered by the start, example/Program.cs.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }

    public class Button : Component
    {
    }
}
