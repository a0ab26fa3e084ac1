/*
 * Nested data classes describing a located address: a top-level status and address string wrap a
 * Content object, which holds the structured address parts and a coordinate point.
 */
namespace Melverix.Linkup.ApiContract
{
    public class BaiduIPLocation
    {
        public string Address { get; set; }

        public Content Content { get; set; }

        public int Status { get; set; }
    }

    public class Content
    {
        public string Address { get; set; }

        public Address_Detail Address_Detail { get; set; }

        public Point Point { get; set; }
    }

    public class Address_Detail
    {
        public string City { get; set; }

        public string City_Code { get; set; }

        public string District { get; set; }

        public string Province { get; set; }

        public string Street { get; set; }

        public string Street_Number { get; set; }
    }

    /// <summary>
    /// X and Y are kept as strings, so callers must parse them before using them as numbers.
    /// </summary>
    public class Point
    {
        public string X { get; set; }

        public string Y { get; set; }
    }
}
