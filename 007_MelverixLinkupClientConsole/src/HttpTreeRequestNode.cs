/*
 * Request half of an HTTP tree entry. It holds the request parameter as an arbitrary object. On
 * each read of ParameterInlines, it serialises the parameter with Json.NET and parses the result
 * back, producing indented text in a new paragraph.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Documents;

namespace Melverix.Linkup.Client.Console
{
    /// <summary>
    /// 节点结果
    /// </summary>
    public class HttpTreeRequestNode : HttpTreeDetailNode
    {

        /// <summary>
        /// 请求参数
        /// </summary>
        private object parameter;

        /// <summary>
        /// 请求参数
        /// </summary>
        public object Parameter
        {
            get => parameter;
            set => parameter = value;
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public InlineCollection ParameterInlines
        {
            get
            {
                Paragraph paragraph = new Paragraph();
                string parameterJson = JsonConvert.SerializeObject(Parameter);
                if (!string.IsNullOrEmpty(parameterJson))
                {
                    try
                    {
                        // SerializeObject emits compact JSON; parsing it back into a JToken and
                        // taking its string form yields the indented layout.
                        JToken parameters = JToken.Parse(parameterJson);
                        paragraph.Inlines.Add($"{parameters}");
                    }
                    catch
                    {
                        // If the serialised text cannot be parsed back, it is shown unchanged.
                        paragraph.Inlines.Add(parameterJson);
                    }
                }
                return paragraph.Inlines;
            }
        }

        public HttpTreeRequestNode(int sign) : base(sign)
        {
        }
    }
}
