// Stand-in for the VMProtect attribute: an outside protector's marker that no registry serves.
// It marks code for that protector and does nothing here.
using System;

namespace VMProtect
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed class VirtualizationAttribute : Attribute
	{
	}
}
