/*
 * Signals a login that lacks a user job, passing its message to EDManagerLoginException.
 */
using System;

namespace DorroRio.EDManager.Exceptions {
  [Serializable]
  public class EDManagerLoginMissingUserJobException:EDManagerLoginException {
    public EDManagerLoginMissingUserJobException(string errorMessage) : base(errorMessage) {
    }
  }
}
