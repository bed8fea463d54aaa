/*
 * Declares IntegrationHandler, a delegate type that takes an IntegrationArgs and returns nothing.
 */
using UnityEngine;

namespace Battlehub.Integration
{
	public delegate void IntegrationHandler(IntegrationArgs args);
}
