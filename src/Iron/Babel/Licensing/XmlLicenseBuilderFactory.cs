/*
 * Object factory passed to XmlLicenseReader when XmlLicenseBuilder loads a license. The custom
 * restriction and signature-provider requests are turned into the builder's events, with the
 * requested name placed in new event args. Whatever a handler leaves on those args is returned to
 * the reader.
 */
using System;

namespace Babel.Licensing;

/// <summary>
///     为反序列化 XML 许可文档提供创建许可对象的工厂。
/// </summary>
internal sealed class XmlLicenseBuilderFactory : LicenseObjectFactory, ILicenseObjectFactory, ILicenseFactory, ISignatureProviderFactory, IRestrictionFactory
{
	/// <summary>
	/// The builder whose events are raised; the constructor rejects null so the raise calls never
	/// dereference null.
	/// </summary>
	private XmlLicenseBuilder _builder;

	public XmlLicenseBuilderFactory(XmlLicenseBuilder builder)
	{
		if (builder == null)
		{
			throw new ArgumentNullException(StringDecryptor.Decrypt(StringTable.Get(128551), 61066));
		}
		_builder = builder;
	}

	public Restriction CreateRestriction(string name, string args)
	{
		// The args text is ignored; only the name is passed to the one-argument CreateRestriction.
		return CreateRestriction(name);
	}

	public override Restriction CreateCustomRestriction(string name)
	{
		CreateCustomRestrictionEventArgs createCustomRestrictionEventArgs = new CreateCustomRestrictionEventArgs(name);
		_builder.RaiseCreateCustomRestriction(createCustomRestrictionEventArgs);
		// If no handler assigns a restriction, the reader gets whatever the args held when they
		// were created.
		return createCustomRestrictionEventArgs.Restriction;
	}

	public override ISignatureProvider CreateCustomSignatureProvider(string name)
	{
		CreateCustomSignatureProviderEventArgs createCustomSignatureProviderEventArgs = new CreateCustomSignatureProviderEventArgs(name);
		_builder.RaiseCreateCustomSignatureProvider(createCustomSignatureProviderEventArgs);
		// Returns the provider a handler assigned; with no subscribers the args are returned to
		// the reader unchanged.
		return createCustomSignatureProviderEventArgs.SignatureProvider;
	}
}
