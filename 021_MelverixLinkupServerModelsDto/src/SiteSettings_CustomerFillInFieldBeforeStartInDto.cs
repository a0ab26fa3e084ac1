namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// Three pre-chat form slots with the same six settings each. The unsuffixed bool switches a
    /// slot on, and the _MultipleRow and _Required flags only matter once it is on. Slot numbers
    /// line up with the CustomerFillInFieldBeforeStart1..3 answer and title pairs on SessionOutDto.
    /// When adding or renaming a setting, change all three slots together so they keep the same
    /// shape.
    /// </summary>
    public class SiteSettings_CustomerFillInFieldBeforeStartInDto : BaseInModelDto
    {
        /// <summary>
        /// 是否开启
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1 { get; set; }
        /// <summary>
        /// 开启后是否多行显示
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1_MultipleRow { get; set; }
        /// <summary>
        /// 开启后是否必填
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1_Required { get; set; }
        /// <summary>
        /// 显示到客户端界面的字段的标识符（不是字段标题）
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Name { get; set; }
        /// <summary>
        /// 显示到客户端界面的字段标题
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Title { get; set; }
        /// <summary>
        /// 显示在这个字段的下方的提示内容
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Description { get; set; }




        /// <summary>
        /// 是否开启
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2 { get; set; }
        /// <summary>
        /// 开启后是否多行显示
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2_MultipleRow { get; set; }
        /// <summary>
        /// 开启后是否必填
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2_Required { get; set; }
        /// <summary>
        /// 显示到客户端界面的字段的标识符（不是字段标题）
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Name { get; set; }
        /// <summary>
        /// 显示到客户端界面的字段标题
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Title { get; set; }
        /// <summary>
        /// 显示在这个字段的下方的提示内容
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Description { get; set; }



        /// <summary>
        /// 是否开启
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3 { get; set; }
        /// <summary>
        /// 开启后是否多行显示
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3_MultipleRow { get; set; }
        /// <summary>
        /// 开启后是否必填
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3_Required { get; set; }
        /// <summary>
        /// 显示到客户端界面的字段的标识符（不是字段标题）
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Name { get; set; }
        /// <summary>
        /// 显示到客户端界面的字段标题
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Title { get; set; }
        /// <summary>
        /// 显示在这个字段的下方的提示内容
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Description { get; set; }
    }
}
