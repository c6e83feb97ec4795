/*
 * Fluent extension methods that fill in a license object and then turn it into a signed or
 * validated builder. The license setters check the license for null, change it in place and return
 * the same instance, so calls chain. Setters that touch a restriction type go through
 * GetOrCreateRestriction, so several calls aimed at one restriction type all update a single
 * object. Build resolves a builder provider for the license's runtime type from
 * LicenseServices.Current and registers the license with the new builder. The sign and validate
 * helpers call Build, attach a signature provider, then sign or validate, and the builder-side
 * overloads do the same on an existing builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Babel.Licensing;

namespace Babel.Licensing
{
    /// <summary>
    /// The generic parameter constrained to ILicense lets a chain keep the concrete license type,
    /// so members specific to that type stay reachable after any setter in the chain.
    /// </summary>
    internal static class Licenseable
    {
        /// <summary>
        /// Clears the list before adding the wildcard, so the assembly list ends as exactly one "*"
        /// entry no matter what earlier ForAssembly calls added.
        /// </summary>
        public static T ForAnyAssembly<T>(this T license) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            license.Assemblies.Clear();
            license.Assemblies.Add("*");
            return license;
        }

        public static T ForAssembly<T>(this T license, Assembly assembly) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }
            // Appends the assembly's full name. Entries already in the list stay, including a "*"
            // from ForAnyAssembly.
            license.Assemblies.Add(assembly.FullName);
            AssemblyProductAttribute[] customAttributes1 = assembly.GetCustomAttributes<AssemblyProductAttribute>().ToArray<AssemblyProductAttribute>();
            // The product is replaced only when the assembly carries an AssemblyProductAttribute.
            // Without one, license.Product is left exactly as it was.
            if (customAttributes1 != null && customAttributes1.Length > 0)
            {
                Product product = new Product();
                product.Name = customAttributes1[0].Product;
                AssemblyFileVersionAttribute[] customAttributes2 = assembly.GetCustomAttributes<AssemblyFileVersionAttribute>().ToArray<AssemblyFileVersionAttribute>();
                // Version and description are copied only if their attributes exist. Otherwise
                // those properties keep the defaults of the new Product.
                if (customAttributes2 != null && customAttributes2.Length > 0)
                {
                    product.Version = customAttributes2[0].Version;
                }
                AssemblyDescriptionAttribute[] customAttributes3 = assembly.GetCustomAttributes<AssemblyDescriptionAttribute>().ToArray<AssemblyDescriptionAttribute>();
                if (customAttributes3 != null && customAttributes3.Length > 0)
                {
                    product.Description = customAttributes3[0].Description;
                }
                license.Product = product;
            }
            return license;
        }

        public static T ForAssembly<T>(this T license, string fullName) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // Parsing through AssemblyName raises an exception on a null or malformed name before
            // anything is added. The name is then stored in AssemblyName's FullName form rather
            // than as the caller typed it.
            AssemblyName target = new AssemblyName(fullName);
            license.Assemblies.Add(target.FullName);
            return license;
        }

        public static T WithId<T>(this T license, string id) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            license.Id = id;
            return license;
        }

        public static T WithUniqueId<T>(this T license, string prefix = "") where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // Null is rejected because the prefix's Length is read below. The empty default is
            // accepted.
            if (prefix == null)
            {
                throw new ArgumentNullException("prefix");
            }
            // The length argument is the prefix length plus five. For example, the prefix "LIC"
            // passes 8, and the default empty prefix passes 5.
            license.Id = IdGenerator.Create(prefix, prefix.Length + 5);
            return license;
        }

        public static T WithType<T>(this T license, string type) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            license.Type = type;
            return license;
        }

        /// <summary>
        /// Null is accepted and clears any stored issue date. The same holds for ExpiresAt and
        /// SupportExpiresAt below, and none of the three compares its date with the others.
        /// </summary>
        public static T IssuedAt<T>(this T license, DateTime? issueDate) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            license.IssueDate = issueDate;
            return license;
        }

        public static T ExpiresAt<T>(this T license, DateTime? expireDate) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            license.ExpireDate = expireDate;
            return license;
        }

        public static T SupportExpiresAt<T>(this T license, DateTime? expireDate) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            license.SupportExpireDate = expireDate;
            return license;
        }

        public static T LicensedTo<T>(this T license, string name, string contactInfo = null, string company = null, string url = null, byte[] data = null) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // The existing Licensee instance is reused when present, so other holders of that
            // object see the new values.
            Licensee licensee = license.Licensee;
            if (licensee == null)
            {
                licensee = new Licensee();
                license.Licensee = licensee;
            }
            // All five properties are overwritten. Omitting an optional argument therefore resets
            // a previously set value to null, for example the company set by an earlier call.
            licensee.Name = name;
            licensee.Company = company;
            licensee.Data = data;
            licensee.ContactInfo = contactInfo;
            licensee.Url = url;
            return license;
        }

        public static T ForProduct<T>(this T license, string name, string version = null, string description = null, string url = null, string copyright = null) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // Works like LicensedTo: the existing Product is reused if there is one, and every
            // property is overwritten. Omitted optional arguments therefore become null.
            Product product = license.Product;
            if (product == null)
            {
                product = new Product();
                license.Product = product;
            }
            product.Name = name;
            product.Version = version;
            product.Description = description;
            product.Url = url;
            product.Copyright = copyright;
            return license;
        }

        public static T ForAnyComponent<T>(this T license) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // Clearing first leaves the component list as a single "*" entry. WithComponents
            // removes that wildcard again.
            license.Components.Clear();
            license.Components.Add("*");
            return license;
        }

        public static T WithComponents<T>(this T license, params string[] components) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (components == null)
            {
                throw new ArgumentNullException("components");
            }
            // The wildcard is dropped first so an explicit list replaces "any component". For
            // example, ForAnyComponent followed by WithComponents("A", "B") leaves ["A", "B"].
            license.Components.Remove("*");
            for (int i = 0; i < components.Length; i++)
            {
                string item = components[i];
                // The Contains check skips names that are already present as well as names
                // repeated in the arguments. For example, ("A", "A") adds "A" once.
                if (!license.Components.Contains(item))
                {
                    license.Components.Add(item);
                }
            }
            return license;
        }

        public static T WithField<T>(this T license, string name, string value) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // Names are matched with ==, which is exact and case-sensitive, so "Seats" and "seats"
            // count as different fields. The value may be null.
            Field field = license.Fields.FirstOrDefault(
                (Field existing) => existing.Name == name);
            if (field != null)
            {
                throw new InvalidOperationException(string.Format("Field {0} already exist", name));
            }
            field = new Field(name, value);
            license.Fields.Add(field);
            return license;
        }

        public static T WithFields<T>(this T license, IDictionary<string, string> fields) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (fields == null)
            {
                throw new ArgumentNullException("fields");
            }
            using (IEnumerator<KeyValuePair<string, string>> enumerator = fields.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, string> entry = enumerator.Current;
                    // Entries are added one at a time. A name clash partway through throws after
                    // the earlier entries have already been added to the license.
                    if (license.Fields.FirstOrDefault(
                        (Field existing) => existing.Name == entry.Key) != null)
                    {
                        throw new InvalidOperationException(string.Format("Field {0} already exist", entry.Key));
                    }
                    license.Fields.Add(new Field(entry.Key, entry.Value));
                }
            }
            return license;
        }

        public static T WithFields<T>(this T license, params Field[] fields) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (fields == null)
            {
                throw new ArgumentNullException("fields");
            }
            Field[] array = fields;
            for (int i = 0; i < array.Length; i++)
            {
                Field field = array[i];
                // Each field is added before the next is checked. Two fields with the same name in
                // one call are therefore caught: the first is added and the second throws.
                if (license.Fields.FirstOrDefault((Field existing) => existing.Name == field.Name) != null)
                {
                    throw new InvalidOperationException(string.Format("Field {0} already exist", field.Name));
                }
                // The caller's Field instances themselves are stored, not copies. Later changes to
                // those objects show up in the license.
                license.Fields.Add(field);
            }
            return license;
        }

        public static T WithFeature<T>(this T license, string name, string description, byte[] data, DateTime? expires = default(DateTime?), byte[] key = null) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // The duplicate check is by exact, case-sensitive name, as for fields, and it throws
            // InvalidOperationException.
            Feature feature = license.Features.FirstOrDefault(
                (Feature existing) => existing.Name == name);
            if (feature != null)
            {
                throw new InvalidOperationException(string.Format("Feature {0} already exist", name));
            }
            feature = new Feature(name);
            // A feature built here gets its Id from IdGenerator.Create("feature", 5). The overload
            // below that takes a ready Feature keeps whatever Id the caller set.
            feature.Id = IdGenerator.Create("feature", 5);
            feature.Description = description;
            feature.Data = data;
            feature.ExpireDate = expires;
            feature.Key = key;
            license.Features.Add(feature);
            return license;
        }

        public static T WithFeature<T>(this T license, Feature feature) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (feature == null)
            {
                throw new ArgumentNullException("feature");
            }
            // The existing list is checked against the incoming feature's name only. The object is
            // then added as-is.
            if (license.Features.FirstOrDefault(
                (Feature existing) => existing.Name == feature.Name) != null)
            {
                throw new InvalidOperationException(string.Format("Feature {0} already exist", feature.Name));
            }
            license.Features.Add(feature);
            return license;
        }

        public static T WithFeatures<T>(this T license, params Feature[] features) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (features == null)
            {
                throw new ArgumentNullException("features");
            }
            Feature[] array = features;
            for (int i = 0; i < array.Length; i++)
            {
                Feature feature = array[i];
                // The check runs against the list as it grows. A repeated name inside the same
                // call throws after the earlier features have been added.
                if (license.Features.FirstOrDefault(
                    (Feature existing) => existing.Name == feature.Name) != null)
                {
                    throw new InvalidOperationException(string.Format("Feature {0} already exist", feature.Name));
                }
                license.Features.Add(feature);
            }
            return license;
        }

        public static T WithRestrictions<T>(this T license, params Restriction[] restrictions) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (restrictions == null)
            {
                throw new ArgumentNullException("restrictions");
            }
            Restriction[] array = restrictions;
            for (int i = 0; i < array.Length; i++)
            {
                Restriction restriction = array[i];
                // GetOrCreateRestriction returns only the first restriction of a given type. A
                // second restriction of the same type with a different name passes this check, but
                // the typed setters in this class then ignore it.
                if (license.Restrictions.FirstOrDefault(
                    (Restriction existing) => existing.Name == restriction.Name) != null)
                {
                    // This duplicate check throws ArgumentException. The field and feature methods
                    // throw InvalidOperationException, so callers that catch duplicates must
                    // handle both types.
                    throw new ArgumentException(string.Format("Restriction {0} already exist", restriction.Name));
                }
                license.Restrictions.Add(restriction);
            }
            return license;
        }

        public static T ForBetaTesters<T>(this T license, string recentChanges, string buildType = "", DateTime? expires = default(DateTime?)) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (recentChanges == null)
            {
                throw new ArgumentNullException("recentChanges");
            }
            // The existing BetaRestriction is reused, so a repeated call overwrites all three
            // properties. An omitted expires argument resets the expiry to null, and buildType
            // falls back to "".
            BetaRestriction betaRestriction = license.GetOrCreateRestriction<BetaRestriction>();
            betaRestriction.RecentChanges = recentChanges;
            betaRestriction.BuildType = buildType;
            betaRestriction.ExpireDate = expires;
            return license;
        }

        public static T WithTrialDays<T>(this T license, int? trialDays) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            int? num = trialDays;
            int num2 = 0;
            // With a nullable value this throws only when a value is present and below zero. For
            // example, -1 throws, 0 is accepted and null passes.
            if (num.GetValueOrDefault() < num2 && num.HasValue)
            {
                throw new ArgumentOutOfRangeException("trialDays");
            }
            // A null argument does nothing at all, and no TrialRestriction is created.
            if (trialDays != null)
            {
                // WithTrialRunTime, WithMaximumRunningInstances and WithMaximumRunCount all write
                // to this same TrialRestriction. For example,
                // WithTrialDays(30).WithMaximumRunCount(5) ends with one restriction holding both
                // values.
                license.GetOrCreateRestriction<TrialRestriction>().ExpireDays = trialDays;
            }
            return license;
        }

        public static T WithTrialRunTime<T>(this T license, TimeSpan? runTime) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // As with trial days, null leaves the restrictions untouched. No range check is
            // applied to the TimeSpan.
            if (runTime != null)
            {
                license.GetOrCreateRestriction<TrialRestriction>().RunTime = runTime;
            }
            return license;
        }

        public static T WithMaximumRunningInstances<T>(this T license, int? instanceCount) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            int? num = instanceCount;
            int num2 = 1;
            // The lowest count accepted is 1. For example, 0 or -3 throws, while null skips the
            // whole method.
            if (num.GetValueOrDefault() < num2 && num.HasValue)
            {
                throw new ArgumentOutOfRangeException("instanceCount");
            }
            if (instanceCount != null)
            {
                license.GetOrCreateRestriction<TrialRestriction>().RunInstances = instanceCount;
            }
            return license;
        }

        public static T WithMaximumRunCount<T>(this T license, int? runCount) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            int? num = runCount;
            int num2 = 1;
            // Same rule as the instance count: a run count of at least 1, or null to change
            // nothing.
            if (num.GetValueOrDefault() < num2 && num.HasValue)
            {
                throw new ArgumentOutOfRangeException("runCount");
            }
            if (runCount != null)
            {
                license.GetOrCreateRestriction<TrialRestriction>().RunCount = runCount;
            }
            return license;
        }

        public static T WithHardwareKey<T>(this T license, string hardwareKey) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // Only null is rejected. An empty key is stored as given.
            if (hardwareKey == null)
            {
                throw new ArgumentNullException("hardwareKey");
            }
            license.GetOrCreateRestriction<HardwareRestriction>().HardwareKey = hardwareKey;
            return license;
        }

        public static T UseOnlyAt<T>(this T license, string usage) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (usage == null)
            {
                throw new ArgumentNullException("usage");
            }
            // UseOnlyAt, NotForVirtualEnvironment and RestrictedToProcess share one
            // UsageRestriction, so each of them changes only its own property.
            license.GetOrCreateRestriction<UsageRestriction>().Usage = usage;
            return license;
        }

        public static T NotForVirtualEnvironment<T>(this T license) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // Stored as an explicit false. None of the methods here set the property back.
            license.GetOrCreateRestriction<UsageRestriction>().CanRunInVirtualEnvironment = new bool?(false);
            return license;
        }

        public static T RestrictedToProcess<T>(this T license, params string[] process) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (process == null)
            {
                throw new ArgumentNullException("process");
            }
            // The restriction is created even when no process names are passed.
            UsageRestriction restriction = license.GetOrCreateRestriction<UsageRestriction>();
            // An empty array keeps any earlier ProcessList. Otherwise the names are joined with
            // ";", so ("a.exe", "b.exe") becomes "a.exe;b.exe".
            if (process.Length > 0)
            {
                restriction.ProcessList = string.Join(";", process);
            }
            return license;
        }

        public static T CopyFrom<T>(this T license, T other) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            // Copying replaces the target's values rather than merging them. Id, dates, Type and
            // Sites are assigned directly. SupportExpireDate and Components are not assigned here,
            // so the target keeps its own values for those.
            license.Id = other.Id;
            license.IssueDate = other.IssueDate;
            license.ExpireDate = other.ExpireDate;
            license.Type = other.Type;
            license.Sites = other.Sites;
            if (other.Licensee == null)
            {
                license.Licensee = null;
            }
            else
            {
                // A new Licensee is built from other's, so the target does not hold other's
                // instance. The Product below is handled the same way.
                license.Licensee = new Licensee(other.Licensee);
            }
            // The target's assemblies are cleared first, so the result mirrors other's list
            // instead of appending to it.
            license.Assemblies.Clear();
            using (IEnumerator<string> enumerator = other.Assemblies.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string str = enumerator.Current;
                    license.Assemblies.Add(str);
                }
            }
            if (other.Product == null)
            {
                license.Product = null;
            }
            else
            {
                license.Product = new Product(other.Product);
            }
            license.Fields.Clear();
            using (IEnumerator<Field> enumerator2 = other.Fields.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    Field field = enumerator2.Current;
                    // Each field and each feature is rebuilt through its constructor, so the
                    // target's lists hold new objects rather than other's instances.
                    license.Fields.Add(new Field(field));
                }
            }
            license.Features.Clear();
            using (IEnumerator<Feature> enumerator3 = other.Features.GetEnumerator())
            {
                while (enumerator3.MoveNext())
                {
                    Feature feature = enumerator3.Current;
                    license.Features.Add(new Feature(feature));
                }
            }
            license.Restrictions.Clear();
            using (IEnumerator<Restriction> enumerator4 = other.Restrictions.GetEnumerator())
            {
                while (enumerator4.MoveNext())
                {
                    Restriction restriction = enumerator4.Current;
                    // Restrictions go through Clone<Restriction>() instead of a constructor, and
                    // the result is added to the target's list.
                    license.Restrictions.Add(restriction.Clone<Restriction>());
                }
            }
            return license;
        }

        public static T ToRestrictedDomain<T>(this T license, string domain, string role = null) where T : ILicense
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // Neither domain nor role is checked for null. Calling again with role omitted resets
            // a previously set role to null.
            DomainRestriction domainRestriction = license.GetOrCreateRestriction<DomainRestriction>();
            domainRestriction.Domain = domain;
            domainRestriction.Role = role;
            return license;
        }

        public static string ToReadableString(this ILicenseBuilder builder, string format = "")
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            // Formatting is delegated to the builder's own IReadableLicenseString implementation.
            // A builder without it gets an ArgumentException naming that interface.
            if (builder is IReadableLicenseString)
            {
                return (builder as IReadableLicenseString).ToReadableString(format);
            }
            throw new ArgumentException("Builder does not implement " + typeof(IReadableLicenseString).Name, "builder");
        }

        public static ILicenseBuilder SignWith(this ILicense license, ISignatureProvider signature)
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // Build resolves a fresh builder that already holds this license. Sign then runs with
            // the given provider, and the builder is returned so the caller can read the signed
            // result.
            ILicenseBuilder builder = license.Build();
            builder.SignatureProvider = signature;
            builder.Sign();
            return builder;
        }

        public static ILicenseBuilder SignWithKeys(this ILicense license, string publicKey, string privateKey)
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (publicKey == null)
            {
                throw new ArgumentNullException("publicKey");
            }
            // Empty keys are rejected here as well as null ones, before ECDsaSignature.FromKeys is
            // reached.
            if (publicKey.Length == 0)
            {
                throw new ArgumentException("publicKey");
            }
            if (privateKey == null)
            {
                throw new ArgumentNullException("privateKey");
            }
            if (privateKey.Length == 0)
            {
                throw new ArgumentException("privateKey");
            }
            ECDsaSignature eCDsaSignature = ECDsaSignature.FromKeys(publicKey, privateKey);
            return license.SignWith(eCDsaSignature);
        }

        public static ILicenseBuilder ValidateWith(this ILicense license, ISignatureProvider signature)
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            ILicenseBuilder builder = license.Build();
            builder.SignatureProvider = signature;
            // A false result from Validate is turned into an ArgumentException. On success the
            // builder is returned for further use.
            if (!builder.Validate())
            {
                throw new ArgumentException("Signature not valid");
            }
            return builder;
        }

        public static ILicenseBuilder ValidateWithPublicKey(this ILicense license, string publicKey)
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            if (publicKey == null)
            {
                throw new ArgumentNullException("publicKey");
            }
            if (publicKey.Length == 0)
            {
                throw new ArgumentException("publicKey");
            }
            // No private key is passed, because ECDSA verification needs only the public key.
            ECDsaSignature eCDsaSignature = ECDsaSignature.FromKeys(publicKey, null);
            return license.ValidateWith(eCDsaSignature);
        }

        public static ILicenseBuilder Build(this ILicense license)
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // The open generic provider type is closed over the license's runtime type, not over
            // T. For example, a license object of class Foo is looked up as
            // ILicenseBuilderProvider<Foo>.
            Type serviceType = typeof(ILicenseBuilderProvider<>).MakeGenericType(new Type[] { license.GetType() });
            // Without a registered provider for that exact closed type the call fails. No fallback
            // to a base license type is tried.
            object service = LicenseServices.Current.GetService(serviceType);
            if (service == null)
            {
                throw new InvalidOperationException("Builder provider for license type " + license.GetType().Name + " could not be found");
            }
            // GetInterfaceMap throws an ArgumentException if the service does not implement the
            // non-generic ILicenseBuilderProvider. InterfaceType is that interface itself, so the
            // method invoked below dispatches to the service's implementation.
            Type interfaceType = service.GetType().GetInterfaceMap(typeof(ILicenseBuilderProvider)).InterfaceType;
            if (interfaceType == null)
            {
                throw new InvalidOperationException("Cannot find GetBuilder method in builder provider");
            }
            // The first declared method of the interface is taken as the builder factory. Invoking
            // it with null arguments requires it to take no parameters, or Invoke throws
            // TargetParameterCountException.
            MethodInfo methodInfo = interfaceType.GetMethods().FirstOrDefault<MethodInfo>();
            if (methodInfo == null)
            {
                throw new InvalidOperationException("Cannot find GetBuilder method in builder provider");
            }
            ILicenseBuilder licenseBuilder = (ILicenseBuilder)methodInfo.Invoke(service, null);
            // A provider that returns null yields a null result. Only a real builder has the
            // license registered through AddOrUpdate.
            if (licenseBuilder != null)
            {
                licenseBuilder.AddOrUpdate(license);
            }
            return licenseBuilder;
        }

        public static T AddLicense<T>(this T builder, ILicense license) where T : ILicenseBuilder
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            // AddLicense and RemoveLicense forward to the builder's own AddOrUpdate and Remove and
            // return the builder so the chain can continue.
            builder.AddOrUpdate(license);
            return builder;
        }

        public static T RemoveLicense<T>(this T builder, ILicense license) where T : ILicenseBuilder
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }
            builder.Remove(license);
            return builder;
        }

        public static ILicenseBuilder SignWith(this ILicenseBuilder builder, ISignatureProvider provider)
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            // Any provider already on the builder is replaced before signing.
            builder.SignatureProvider = provider;
            builder.Sign();
            return builder;
        }

        public static ILicenseBuilder SignWithKeys(this ILicenseBuilder builder, string publicKey, string privateKey)
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            if (publicKey == null)
            {
                throw new ArgumentNullException("publicKey");
            }
            if (publicKey.Length == 0)
            {
                throw new ArgumentException("publicKey");
            }
            if (privateKey == null)
            {
                throw new ArgumentNullException("privateKey");
            }
            if (privateKey.Length == 0)
            {
                throw new ArgumentException("privateKey");
            }
            // Same key checks as the license overload, but the existing builder is signed directly
            // instead of going through Build.
            builder.SignatureProvider = ECDsaSignature.FromKeys(publicKey, privateKey);
            builder.Sign();
            return builder;
        }

        public static ILicenseBuilder ValidateSignature(this ILicenseBuilder builder)
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            // Validation needs a provider already set, for example by SignWith. Both a missing
            // provider and a failed check surface as ArgumentException.
            if (builder.SignatureProvider == null)
            {
                throw new ArgumentException("SignatureProvider has to be set");
            }
            if (!builder.Validate())
            {
                throw new ArgumentException("Builder not valid");
            }
            return builder;
        }

        /// <summary>
        /// Finds or creates the single restriction of type T that the typed setters share. Repeated
        /// calls for the same type therefore return one object, and that object is already in
        /// license.Restrictions.
        /// </summary>
        private static T GetOrCreateRestriction<T>(this ILicense license) where T : Restriction, new()
        {
            // OfType also matches subclasses of T. The first match in list order wins.
            T restriction = license.Restrictions.OfType<T>().FirstOrDefault<T>();
            if (restriction == null)
            {
                // A restriction created here gets its Id from IdGenerator.Create("restriction", 5)
                // and is appended to the list before being returned.
                restriction = Activator.CreateInstance<T>();
                restriction.Id = IdGenerator.Create("restriction", 5);
                license.Restrictions.Add(restriction);
            }
            return restriction;
        }
    }
}
