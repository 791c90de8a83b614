/*
 * Gives the range in mA for this channel's values: the step range when it is nonzero, otherwise
 * ChgParalRange.
 */
namespace WpfCommon.Models
{
    public partial class MainChannelModel
    {
        /// <summary>
        /// 缩放通道数值所用的量程：工步量程非零时取工步量程，否则取 ChgParalRange（与 GetCapRate 相同）
        /// </summary>
        /// <returns>量程（mA）</returns>
        private float GetCurrRange()
        {
            if (Channel.CurrStepRange != 0)
            {
                return Channel.CurrStepRange;
            }
            return Channel.ChgParalRange;
        }
    }
}
