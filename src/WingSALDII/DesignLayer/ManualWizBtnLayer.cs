namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ManualWizBtnLayer
    /// </summary>
    public class ManualWizBtnLayer : LightBlueW90H54BtnLayer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ManualWizBtnLayer()
            : base()
        {
            // コンストラクタは基本的にいじらないで下さい
        }

    }
}
