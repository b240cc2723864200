// Stand-in for the FLE event library (namespace UnionAssets.FLE) shared by the iOS and Android
// native plugins: an event raised by an EventDispatcher, with its name and payload.
namespace UnionAssets.FLE
{
    public class CEvent
    {
        public string name;
        public object data;
        public object dispatcher;

        public CEvent(string name, object data, object dispatcher)
        {
            this.name = name;
            this.data = data;
            this.dispatcher = dispatcher;
        }
    }
}
