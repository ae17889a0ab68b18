using System.Runtime.CompilerServices;

/// <summary>
/// Event handler for callbacks of <see cref="PendingResult"/>.
/// </summary>

namespace Com.Google.Android.Gms.Common.Api {
  /// <summary>
  /// R is constrained to Result, so every callback value carries a status.
  /// </summary>
  public interface ResultCallback<R> where R : Result {
    void onResult(R arg_Result_1);
  }
}
