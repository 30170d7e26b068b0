using System;

namespace DorroRio.EDManager.Exceptions {
  /// <summary>
  /// A call to the EDManager failed.
  /// </summary>
  [Serializable]
  public class EDManagerException:Exception {
    public EDManagerException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// No EDManager could be created, or it did not initialize.
  /// </summary>
  [Serializable]
  public class EDManagerInitializeFailedException:EDManagerException {
    public EDManagerInitializeFailedException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login has failed.
  /// </summary>
  [Serializable]
  public class EDManagerLoginException:EDManagerException {
    public EDManagerLoginException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login failed because the Hyperspace workstation is not properly locked.
  /// </summary>
  [Serializable]
  public class EDManagerLoginHyperspaceNotLockedException:EDManagerLoginException {
    public EDManagerLoginHyperspaceNotLockedException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login information entered is not a valid department, region, or other category.
  /// </summary>
  [Serializable]
  public class EDManagerLoginInvalidCategoryException:EDManagerLoginException {
    public EDManagerLoginInvalidCategoryException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login failed because the mnemonic is mapped to an incorrect screen region.
  /// </summary>
  [Serializable]
  public class EDManagerLoginInvalidMnemonicException:EDManagerLoginException {
    public EDManagerLoginInvalidMnemonicException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login failed because the record requested is not valid.
  /// </summary>
  [Serializable]
  public class EDManagerLoginInvalidRecordException:EDManagerLoginException {
    public EDManagerLoginInvalidRecordException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login failed because an invalid login screen is showing on the Hyperspace workstation.
  /// </summary>
  [Serializable]
  public class EDManagerLoginInvalidScreenBaseLoginException:EDManagerLoginException {
    public EDManagerLoginInvalidScreenBaseLoginException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login failed because another screen is showing where the login context screen was expected.
  /// </summary>
  [Serializable]
  public class EDManagerLoginInvalidScreenNotLoginContextException:EDManagerLoginException {
    public EDManagerLoginInvalidScreenNotLoginContextException(string errorMessage) : base(errorMessage) {
    }
  }

  /// <summary>
  /// Login failed because another screen is showing where the user job screen was expected.
  /// </summary>
  [Serializable]
  public class EDManagerLoginInvalidScreenNotUserJobException:EDManagerLoginException {
    public EDManagerLoginInvalidScreenNotUserJobException(string errorMessage) : base(errorMessage) {
    }
  }
}
