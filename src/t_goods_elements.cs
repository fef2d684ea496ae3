namespace JALDERO.Entity.DB
{
    //	Class for table 't_goods_elements'
    public class t_goods_elements
	{
		#region Porperties
		///<summary>
		///int 
		///</summary>	
		public int id {get;set;}	
		///<summary>
		///nvarchar 
		///</summary>	
		public string goods_no {get;set;}	
		///<summary>
		///nvarchar 
		///</summary>	
		public string znamec {get;set;}	
		///<summary>
		///int 
		///</summary>	
		public int? sort {get;set;}	
		///<summary>
		///bit 
		///</summary>	
		public short? need_yn {get;set;}	
		///<summary>
		///int 
		///</summary>	
		public int? ver_ts {get;set;}	
		#endregion

		#region Constructors
		/// <summary>
		/// Empty parameterless constructor; Entity Framework needs a parameterless constructor to
		/// create instances when it reads rows.
		/// </summary>
		public t_goods_elements()
		{
		}
		#endregion
	}
}
