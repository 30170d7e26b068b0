using System;
using System.Collections.Generic;
using System.IO;
using Epic.Release.Distributed.Actions.IO;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Security;
using Epic.Release.Security.Signatures.Certificates;
using Epic.Release.Security.Signatures.ValidatorFactories;
using Epic.Release.Security.Signatures.Validation;
using Epic.Release.Security.Signatures.Exemptions;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// An <see cref="IExeFileInfoProvider"/> implementation that validates a local EXE's <see cref="IFileInfo"/>.
/// </summary>
public class LocalExeFileInfoProvider : AutomationObservableBase, IExeFileInfoProvider
{
    private readonly ILocalExeInfo _exeInfo;
    private readonly Func<IFileInfo, ISignatureValidator> _signatureValidator;
    private readonly IExeHelper _exeHelper;

    /// <summary>
    /// Initializes a new instance of the <see cref="LocalExeFileInfoProvider"/> class.
    /// </summary>
    /// <param name="exeInfo">The <see cref="ILocalExeInfo" />.</param>
    public LocalExeFileInfoProvider(ILocalExeInfo exeInfo)
        : this(exeInfo, GetSignatureValidator, new ExeHelper())
    {
    }

    /// <summary>
    /// The public constructor passes the default signature validator factory and ExeHelper to this
    /// one. Here both can be supplied directly.
    /// </summary>
    internal LocalExeFileInfoProvider(ILocalExeInfo exeInfo, Func<IFileInfo, ISignatureValidator> signatureValidator,
        IExeHelper exeHelper)
    {
        // All three dependencies are required, so a null fails at construction rather than at
        // first use.
        _exeInfo = exeInfo ?? throw new ArgumentNullException(nameof(exeInfo));
        _signatureValidator = signatureValidator ?? throw new ArgumentNullException(nameof(signatureValidator));
        _exeHelper = exeHelper ?? throw new ArgumentNullException(nameof(exeHelper));
    }

    /// <inheritdoc />
    public IReadOnlyList<int> SuccessStatusCodes => _exeInfo.SuccessStatusCodes;

    /// <inheritdoc />
    public IReadOnlyDictionary<int, DistributedActionStatus> StatusCodeToStatusMapping =>
        _exeInfo.StatusCodeToStatusMapping;

    /// <inheritdoc />
    public IFileInfo GetFileInfo()
    {
        // Path.Combine drops FilePath entirely when FileName is itself rooted.
        IFileInfo fileInfo = new FileInfoAdapter(Path.Combine(_exeInfo.FilePath, _exeInfo.FileName));
        // The signature is checked on every call, before the file info is returned to the caller.
        Validate(fileInfo);
        return fileInfo;
    }

    /// <inheritdoc />
    public IReadOnlyList<string> GetAllParameters()
    {
        // The helper's events go to this observable only while the parameters are built. Disposing
        // the subscription detaches them again.
        using (SubscribeTo(_exeHelper))
        {
            return _exeHelper.GetAllParameters(
                _exeInfo.StaticCommandArgs, _exeInfo.DynamicCommandArgs);
        }
    }

    private void Validate(IFileInfo fileInfo)
    {
        var signatureValidator = _signatureValidator(fileInfo);
        signatureValidator.Validate();
    }

    private static ISignatureValidator GetSignatureValidator(IFileInfo fileInfo)
    {
        IGetExemptionInput input = new GetExemptionInput(new NoReferenceHashProvider());
        IGetValidatorInput getValidatorInput =
            new GetValidatorInput(
                new AllEpicCertificatesEquator(), fileInfo, input);

        // The exemption input built above only feeds getValidatorInput, which supplies the
        // certificate equator and the file. Mode All is set with both flags true.
        return new SignatureValidator(
            new SignatureValidatorInput(getValidatorInput.CertificateInfoEquator, getValidatorInput.File, true, true)
            {
                Mode = SignatureValidationMode.All
            });
    }
}
