/*
 * Holds a step's battery mass text and rate type, and picks the display unit for that mass from
 * the rate type.
 */
namespace Common
{
    /// <summary>
    /// 工步：电池质量（或面积、能量）及倍率类型
    /// </summary>
    public class Step
    {
        /// <summary>
        /// 倍率类型，按单位类别排列：质量、面积、能量(J)、能量(Wh)，之后为其他
        /// </summary>
        public enum RateType
        {
            mA_mg,
            mA_g,
            mA_cm2,
            mA_m2,
            mA_J,
            mA_Wh,
            C,
        }

        /// <summary>
        /// 电池质量（基本单位的数值文字），没有时为空
        /// </summary>
        public string BatteryMass { get; set; } = string.Empty;

        public RateType RateTypee { get; set; }

        /// <summary>
        /// 倍率类型对应的电池质量显示单位
        /// </summary>
        public static Unit.UnitIndex GetBatteryMassUnit(RateType rateType)
        {
            // Area-based and energy-based rates give area and energy units, so the mass field
            // holds an area or an energy for those rates. For example, mA_cm2 gives SIZE_cm2.
            switch (rateType)
            {
                case RateType.mA_mg:
                    return Unit.UnitIndex.MASS_mg;
                case RateType.mA_cm2:
                    return Unit.UnitIndex.SIZE_cm2;
                case RateType.mA_m2:
                    return Unit.UnitIndex.SIZE_m2;
                case RateType.mA_J:
                    return Unit.UnitIndex.RADIO_J;
                case RateType.mA_Wh:
                    return Unit.UnitIndex.RADIO_Wh;
                // mA_g, C and any undeclared value cast to RateType all land here and show the
                // mass in grams.
                default:
                    return Unit.UnitIndex.MASS_g;
            }
        }
    }
}
