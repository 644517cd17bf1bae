// Stand-in for the SDKBOX in-app purchase plug-in (Sdkbox.IAP, Sdkbox.Product). There is no store:
// no purchase is ever paid, whatever the scene or settings say. purchase() of a known product
// reports onFailure(product, "no payment was made"), an unknown id onFailure(product, "unknown product").
// Only a test can make one purchase succeed, by calling IAP.payNextPurchaseForTest(iap) just before it
// (static, so no SendMessage, button or typed command reaches it).
// Callbacks are plain Action fields (the scene wires them to InAppPurchase's handlers); like the
// store's, the answer comes later: in the next frame. The product list is a List<Product> (filled by the scene), not
// src's Sdkbox.ProductDescription: the stand-ins build before src and cannot see src's types.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sdkbox
{
	public class Product
	{
		public string name = "";
		public string id = "";
		public string price = "";
	}

	public class IAP : MonoBehaviour
	{
		public List<Product> androidProducts = new List<Product>();

		public Action<bool> onInitialized;
		public Action<Product> onSuccess;
		public Action<Product, string> onFailure;
		public Action<Product> onCanceled;
		public Action<Product> onRestored;
		public Action<Product[]> onProductRequestSuccess;
		public Action<string> onProductRequestFailure;
		public Action<string> onRestoreComplete;

		bool payNext;
		Action answer;

		/// <summary>Tests only: the next purchase() of a known product succeeds once.</summary>
		public static void payNextPurchaseForTest(IAP iap) { iap.payNext = true; }

		void Start()
		{
			onInitialized?.Invoke(true);
		}

		void Update()
		{
			Action a = answer;
			answer = null;
			a?.Invoke();
		}

		Product[] products()
		{
			Product[] list = new Product[androidProducts.Count];
			for (int i = 0; i < list.Length; i++)
				list[i] = new Product { name = androidProducts[i].name, id = androidProducts[i].id, price = androidProducts[i].price };
			return list;
		}

		public void getProducts() { answer = () => onProductRequestSuccess?.Invoke(products()); }

		public void refresh() { getProducts(); }

		public void purchase(string id)
		{
			Product product = Array.Find(products(), p => p.id == id);
			bool pay = payNext;
			payNext = false;
			if (product == null)
				answer = () => onFailure?.Invoke(new Product { name = id, id = id }, "unknown product");
			else if (pay)
				answer = () => onSuccess?.Invoke(product);
			else
				answer = () => onFailure?.Invoke(product, "no payment was made");
		}

		public void restore() { answer = () => onRestoreComplete?.Invoke("nothing to restore"); }
	}
}
