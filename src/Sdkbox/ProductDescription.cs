namespace Sdkbox
{
	using System;
		
	/// <summary>
	/// User-defined struct to store a product description.
	/// </summary>
	[Serializable]
	public struct ProductDescription
	{
		/// <summary>
		/// The product name.
		/// </summary>
		public string name;

		/// <summary>
		/// The identifier for the product.
		/// </summary>
		public string id;

		/// <summary>
		/// Specifies whether this product is consumable or not.
		/// </summary>
		public bool consumable;
	}
}
