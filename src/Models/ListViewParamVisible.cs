/*
 * Holds twenty-two independent boolean flags as plain auto-properties, each false until set. The
 * class has no logic or validation, so code that reads an instance decides what each flag switches
 * on.
 */
namespace WpfCommon.Models
{
    /// <summary>
    /// A new instance has every flag false, so a caller that wants anything turned on must set
    /// those flags explicitly.
    /// </summary>
    public class ListViewParamVisible
    {

        public bool ListShowStepFileName
        {
            get; set;
        }
        public bool ListShowTime
        {
            get; set;
        }
        public bool ListShowTotalTime
        {
            get; set;
        }
        public bool ListShowCCap
        {
            get; set;
        }
        public bool ListShowDCap
        {
            get; set;
        }
        /// <summary>
        /// This flag is stored separately from ListShowCCap and ListShowDCap, so setting one never
        /// changes the others.
        /// </summary>
        public bool ListShowCap
        {
            get; set;
        }
        public bool ListShowCapRate
        {
            get; set;
        }
        public bool ListShowCEng
        {
            get; set;
        }
        public bool ListShowDEng
        {
            get; set;
        }
        /// <summary>
        /// Like ListShowCap, this flag is independent of ListShowCEng and ListShowDEng.
        /// </summary>
        public bool ListShowEng
        {
            get; set;
        }
        public bool ListShowPow
        {
            get; set;
        }
        public bool ListShowOpenVolt
        {
            get; set;
        }
        public bool ListShowAuxVolt
        {
            get; set;
        }
        public bool ListShowAuxTemp
        {
            get; set;
        }
        public bool ListShowStartTime
        {
            get; set;
        }
        public bool ListShowEndTime
        {
            get; set;
        }
        public bool ListShowFreeTime
        {
            get; set;
        }
        public bool ListShowBatteryMass
        {
            get; set;
        }
        public bool ListShowChlRemark
        {
            get; set;
        }
        public bool ListShowCurrStepRange
        {
            get; set;
        }
        public bool ListShowTestName
        {
            get; set;
        }
        /// <summary>
        /// Nothing links this flag to the other flags.
        /// </summary>
        public bool ListShowBarcode
        {
            get; set;
        }
    }

}
