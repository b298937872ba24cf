/*
 * Draws a menu with a product text field and a button that requests a canvas payment for that
 * product.
 */
using Facebook.MiniJSON;
using UnityEngine;
using Facebook.Unity;
using Facebook.Unity.Canvas;

namespace Facebook.Unity.Example
{
    internal class Pay : MenuBase
    {
		string payProduct = string.Empty;

        protected override void GetGui()
        {
            this.LabelAndTextField("Product: ", ref this.payProduct);
			if (Button("Call Pay"))
			{
				this.CallFBPay();
			}
			GUILayout.Space(10);
		}
		void CallFBPay()
		{
			FacebookDelegate<IPayResult> callback = this.HandleResult;
			// Requests one unit with the action "purchaseitem", passing null for the optional
			// arguments and routing the outcome to HandleResult.
			FB.Canvas.Pay(this.payProduct,"purchaseitem",1, null, null, null, null, null, callback);
		}
          }
}
