/*
 * Declares a callback contract with one method that takes no arguments and returns nothing.
 */
namespace SelteMex
{
	internal interface IUserIncentivizedCallback
	{
		void incentivizeUsers();
	}
}
