/*
 * Holds a range prompt whose {0} and {1} placeholders take the bounds through string.Format.
 */
namespace Common.Resource
{
    /// <summary>
    /// 界面文字资源（英文）
    /// </summary>
    public static class Resource2
    {
        public static string InputRange { get; } = "Enter a whole number from {0} to {1}.";
    }
}
