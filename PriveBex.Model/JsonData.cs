/*
 * Response envelope holding a code, message, count and payload; ToString serializes the whole
 * object, data included, to JSON with Json.NET.
 */
using Newtonsoft.Json;
namespace PriveBex.Model
{
    public class JsonData
    {
        public int code { set; get; }

        public string msg { set; get; }

        public int count { set; get; }

        public object data { set; get; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
