namespace LabelDesigner
{
	/// <summary>
	/// 定义文件以什么方式保存
	/// </summary>
	public enum SaveType
	{
		/// <summary>
		///以新文件保存
		/// </summary>
		SaveNew,
		/// <summary>
		///以原文件保存
		/// </summary>
		Save,
		/// <summary>
		///以新文件保存并且提醒用户是否替换原文件
		/// </summary>
		SaveAs
	}
}
