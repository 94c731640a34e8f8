using System;

namespace TestHarness
{
  /// <summary>
  /// Delegate type for handling source address change events.
  /// </summary>
  delegate void SourceAddressHandler(String newAddr);
}
