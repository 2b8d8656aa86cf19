using System;

namespace SolvoRio.Parent
{
	/// <summary>
	/// 支付信息
	/// </summary>
	public class MirevoPayInfo
	{
		///   区ID
		public String zoneId;

		///   产品ID
		public String productId;

		///   产品名称
		public String productName;

		///   产品价格
		public int productPrice;

		///   1元能买到几个crystal
		public int exchangeRate=1;

		///   额外信息
		public String extra;

		///    * 结构体
		///    * @param zId
		///    * @param pId
		///    * @param pName
		///    * @param pPrice
		///    * @param exRate
		///    * @param extr
		///    
		public MirevoPayInfo (String zId, String pId, String pName, int pPrice, int exRate, String extr)
		{
			zoneId = zId;
			productId = pId;
			productName = pName;
			productPrice = pPrice;
			// The constructor always overwrites exchangeRate, so the default of 1 never survives
			// construction.
			exchangeRate = exRate;
			extra = extr;
		}
	}
}
