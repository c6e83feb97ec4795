namespace IronOcr.Assets.Extensions;

using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

/// <summary>
/// The exception that is thrown when an invalid license key or type is specified
/// by an operation.
/// </summary>
[Serializable]
internal class tlpysd : Exception
{
    private readonly tlpyzh reason;
    private Type licensedType;
    private object instance;

    /// <summary>
    /// Gets the reason for this exception.
    /// </summary>
    public tlpyzh asgpcq
    {
        get => this.reason;
    }

    /// <summary>
    /// Gets the <see cref="Type"/> of the licensed class.
    /// </summary>
    public Type LicensedType
    {
        get => this.licensedType;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class.
    /// </summary>
    public tlpysd()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class.
    /// </summary>
    /// <param name="message">
    /// The error message that explains the reason for the license exception.
    /// </param>
    public tlpysd(string message) : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class.
    /// </summary>
    /// <param name="message">
    /// The error message that explains the reason for the license exception.
    /// </param>
    /// <param name="innerException">
    /// The <see cref="Exception"/> that is the underlying cause of the current exception.
    /// </param>
    public tlpysd(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class.
    /// </summary>
    /// <param name="reason">
    /// The value that describes why the exception is being raised.
    /// </param>
    public tlpysd(tlpyzh reason) : base(tlpyzp.uofkbc(reason))
    {
        this.reason = reason;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class.
    /// </summary>
    /// <param name="reason">
    /// The value that describes why the exception is being raised.
    /// </param>
    /// <param name="innerException">
    /// The <see cref="Exception"/> that is the underlying cause of the current exception.
    /// </param>
    public tlpysd(tlpyzh reason, Exception innerException) : base(tlpyzp.uofkbc(reason), innerException)
    {
        this.reason = reason;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class.
    /// </summary>
    /// <param name="type">
    /// The <see cref="Type"/> on which the exception occurred.
    /// </param>
    /// <param name="instance">
    /// The object on which the license exception was thrown.
    /// </param>
    /// <param name="message">
    /// The error message that explains the reason for the license exception.
    /// </param>
    public tlpysd(Type type, object instance, string message) : base(message)
    {
        this.licensedType = type;
        this.instance = instance;
        this.reason = (tlpyzh)tlqbmv.cxgscu(17);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class.
    /// </summary>
    /// <param name="type">
    /// The <see cref="Type"/> on which the exception occurred.
    /// </param>
    /// <param name="instance">
    /// The object on which the license exception was thrown.
    /// </param>
    /// <param name="message">
    /// The error message that explains the reason for the license exception.
    /// </param>
    /// <param name="innerException">
    /// The <see cref="Exception"/> that is the underlying cause of the current exception.
    /// </param>
    public tlpysd(Type type, object instance, string message, Exception innerException) : base(message, innerException)
    {
        this.licensedType = type;
        this.instance = instance;
        this.reason = (tlpyzh)tlqbmv.cxgscu(17);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysd"/> class with serialized data.
    /// </summary>
    /// <param name="info">
    /// A SerializationInfo object containing the serialized data for this object.
    /// </param>
    /// <param name="context">
    /// A StreamingContext containing context information about the exception.
    /// </param>
    protected tlpysd(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        this.reason = (tlpyzh)info.GetInt32(tlpziq.toyflg(tlqbmy.cxgscu("", 62745), tlqbmv.cxgscu(55)));
        this.instance = info.GetValue(tlpziq.toyflg(tlqbmy.cxgscu("", 61349), tlqbmv.cxgscu(60)), typeof(object));
        this.licensedType = (Type)info.GetValue(tlpziq.toyflg(tlqbmy.cxgscu("", 59581), tlqbmv.cxgscu(61)), typeof(Type));
    }

    /// <summary>
    /// Sets the reason, the licensed type and the instance on the specified
    /// <see cref="SerializationInfo"/> object.
    /// </summary>
    /// <param name="info">
    /// A SerializationInfo object containing the serialized data for this object.
    /// </param>
    /// <param name="context">
    /// A StreamingContext containing context information about the exception.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// The <paramref name="info"/> parameter is <see langword="null"/>.
    /// </exception>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(tlpziq.toyflg(tlqbmy.cxgscu("", 61179), tlqbmv.cxgscu(63)), (int)this.reason, typeof(int));
        info.AddValue(tlpziq.toyflg(tlqbmy.cxgscu("", 58593), tlqbmv.cxgscu(64)), this.instance);
        info.AddValue(tlpziq.toyflg(tlqbmy.cxgscu("", 60502), tlqbmv.cxgscu(66)), (object)this.licensedType);
    }
}
