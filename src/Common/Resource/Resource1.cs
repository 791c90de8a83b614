/*
 * Holds one English prompt, shown when a standard-frame message ID is above its range.
 */
namespace Common.Resource
{
    /// <summary>
    /// 界面文字资源（英文）
    /// </summary>
    public static class Resource1
    {
        public static string MessageIDInvalid { get; } = "A standard frame takes IDs up to 7FF. Set the ID to 7FF?";
    }
}
