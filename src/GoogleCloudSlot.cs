/*
 * Integer constants naming four cloud save slots, numbered 0 to 3.
 */
using System;

public static class GoogleCloudSlot
{
	public const Int32 Slot0 = 0;

	public const Int32 Slot1 = 1;

	public const Int32 Slot2 = 2;

	public const Int32 Slot3 = 3;
}
