using System.Runtime.CompilerServices;

/// <summary>
/// Defines an object that represents the summary of a task.
/// </summary>

namespace Com.Google.Android.Gms.Common.Api {
  /// <summary>
  /// Every result type exposes its task outcome through getStatus.
  /// </summary>
  public interface Result {
    Status getStatus();
  }
}
