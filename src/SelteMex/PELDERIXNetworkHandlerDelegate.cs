/*
 * Base component whose subclasses must handle a network call's failure message or success data.
 */
using UnityEngine;


namespace SelteMex
{
	public abstract class PELDERIXNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallFailure(string errorMsg);
		public abstract void NetworkCallSuccess(string data);

	}
}
