// Stand-in for the fastJSON library, which is not available here. It has only the member the
// program calls, and hands the work on to Newtonsoft.Json (public fields and properties).

using Newtonsoft.Json;

namespace fastJSON
{
    public static class JSON
    {
        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
