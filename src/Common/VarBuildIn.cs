/*
 * Lists the built-in quantities a 9-series step variable can refer to; None is the enum's default
 * value.
 */
namespace Common
{
    /// <summary>
    /// 9系列内置变量
    /// </summary>
    public static class VarBuildIn
    {
        public enum Type
        {
            None,
            Volt,
            Curr,
            Cap,
            Eng,
            Pow,
            StepTime,
            TotalTime,
            AuxV,
            Temper,
        }
    }
}
