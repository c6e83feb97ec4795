/*
 * Fluent extension methods that fill in and copy the fields of an iodcrr object, then turn such an
 * object into an iodcmo through reflection and attach an iodcnb to it. Each builder method checks
 * its arguments, writes one field or collection of self, and returns self typed as T, so calls
 * chain without losing the derived type. The methods that add named entries to niuwrv, niuwru or
 * niuwrw throw when an entry with the same Name is already there. tsctqe finds or creates a single
 * element of a given type inside niuwrw, and the priority, timeout, country, mode, commit and
 * publish setters all write through it. The last group builds or reuses an iodcmo, sets rwrban,
 * runs yvvxok or the checked yvvxol, or streams the object to or from a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class iodcnf
    {
        /// <summary>
        /// Empties niuwrs and leaves exactly one empty-string entry in it, so any values added
        /// earlier by tsctoo or tscton are discarded.
        /// </summary>
        public static T tsctom<T>( this T self ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );

            self.niuwrs.Clear( );
            self.niuwrs.Add( "" );

            return self;
        }

        /// <summary>
        /// Appends the assembly's FullName to niuwrs. It then builds a new iodcrx only if the
        /// assembly has an AssemblyProductAttribute; without one, niuwrr is left as it was.
        /// </summary>
        public static T tscton<T>( this T self, Assembly assembly ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (assembly == null) throw new ArgumentNullException( "assembly" );

            self.niuwrs.Add( assembly.FullName );

            {
                // The inherit argument is false, so only attributes declared on this assembly
                // count. GetCustomAttributes returns an empty array when there are none, which the
                // Length check handles. Only the first attribute of each kind is read.
                var assemblyProductAttributes = (AssemblyProductAttribute[])assembly.GetCustomAttributes( typeof (AssemblyProductAttribute), false );
                if (assemblyProductAttributes != null && assemblyProductAttributes.Length > 0)
                {
                    var product = new iodcrx { Name = assemblyProductAttributes[ 0 ].Product };

                    var fileVersionAttributes = (AssemblyFileVersionAttribute[])assembly.GetCustomAttributes( typeof (AssemblyFileVersionAttribute), false );
                    if (fileVersionAttributes != null && fileVersionAttributes.Length > 0)
                    {
                        // The file version goes into rufkda and the description into rufkdc;
                        // tsctow fills the same two fields from its description and license
                        // arguments.
                        product.rufkda = fileVersionAttributes[ 0 ].Version;
                    }

                    var descriptionAttributes = (AssemblyDescriptionAttribute[])assembly.GetCustomAttributes( typeof (AssemblyDescriptionAttribute), false );
                    if (descriptionAttributes != null && descriptionAttributes.Length > 0)
                    {
                        product.rufkdc = descriptionAttributes[ 0 ].Description;
                    }

                    // The whole niuwrr object is replaced, so any Url or rufkdb set earlier
                    // through tsctow is lost unless tsctow is called again afterwards.
                    self.niuwrr = product;
                }
            }

            return self;
        }

        /// <summary>
        /// expression has no null check here; it goes straight to iodcsa.aiovmk, and the rmonwz of
        /// the returned value is appended to niuwrs.
        /// </summary>
        public static T tsctoo<T>( this T self, string expression ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            {
                var lexeme = iodcsa.aiovmk( expression );
                self.niuwrs.Add( lexeme.rmonwz );
            }
            return self;
        }

        /// <summary>
        /// Assigns the string to niuwrl directly. tsctoq also writes niuwrl, so whichever of the
        /// two is called last decides the value.
        /// </summary>
        public static T tsctop<T>( this T self, string type ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (type == null) throw new ArgumentNullException( "type" );

            self.niuwrl = type;

            return self;
        }

        public static T tsctoq<T>( this T self, string value = "" ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (value == null) throw new ArgumentNullException( "value" );

            // The second argument is the length of value plus iodiil.agynah(4). With the default
            // empty string it is agynah(4) alone; with "abc" it is 3 more than that.
            self.niuwrl = iodcmk.Create( value, value.Length + iodiil.agynah( 4 ) );

            return self;
        }

        public static T tsctor<T>( this T self, string value ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (value == null) throw new ArgumentNullException( "value" );

            // niuwrm takes the string as given; empty strings are accepted, only null is rejected.
            self.niuwrm = value;

            return self;
        }

        /// <summary>
        /// Stores the nullable date in niuwrn as given, and passing null clears it. No ordering
        /// against niuwro is checked.
        /// </summary>
        public static T tsctos<T>( this T self, DateTime? from ) where T : iodcrr
        {
            // ReSharper disable CompareNonConstrainedGenericWithNull
            if (self == null) throw new ArgumentNullException( "self" );
            // ReSharper restore CompareNonConstrainedGenericWithNull

            self.niuwrn = from;

            return self;
        }

        /// <summary>
        /// Same pattern as tsctos, writing niuwro; from and to may be set in either order.
        /// </summary>
        public static T tsctot<T>( this T self, DateTime? to ) where T : iodcrr
        {
            // ReSharper disable CompareNonConstrainedGenericWithNull
            if (self == null) throw new ArgumentNullException( "self" );
            // ReSharper restore CompareNonConstrainedGenericWithNull

            self.niuwro = to;

            return self;
        }

        /// <summary>
        /// Same pattern again for niuwrp. tsctpp does not copy this field.
        /// </summary>
        public static T tsctou<T>( this T self, DateTime? view ) where T : iodcrr
        {
            // ReSharper disable CompareNonConstrainedGenericWithNull
            if (self == null) throw new ArgumentNullException( "self" );
            // ReSharper restore CompareNonConstrainedGenericWithNull

            self.niuwrp = view;

            return self;
        }

        /// <summary>
        /// The certificate object is created on first use and reused after that. All five fields
        /// are always overwritten, so an optional argument left out resets that field to null
        /// instead of keeping an earlier value.
        /// </summary>
        public static T tsctov<T>( this T self, string issuer, string subject = null, string email = null, string url = null, byte[] identity = null ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (issuer == null) throw new ArgumentNullException( "issuer" );

            var certificate = self.niuwrq;
            if (certificate == null)
            {
                self.niuwrq = certificate = new iodcrt { Name = issuer };
            }

            certificate.Name = issuer;
            certificate.bpwlas = subject;
            certificate.bpwlar = email;
            certificate.Url = url;
            certificate.bpwlat = identity;

            return self;
        }

        /// <summary>
        /// Same find-or-create pattern for niuwrr. Name takes version, rufkda takes description,
        /// rufkdb takes author and rufkdc takes license. Any argument left out clears the field,
        /// including values that tscton read from assembly attributes.
        /// </summary>
        public static T tsctow<T>( this T self, string version, string description = null, string license = null, string url = null, string author = null ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (version == null) throw new ArgumentNullException( "version" );

            var product = self.niuwrr;
            if (product == null)
            {
                self.niuwrr = product = new iodcrx { Name = version };
            }
            product.Name = version;
            product.rufkda = description;
            product.Url = url;
            product.rufkdb = author;
            product.rufkdc = license;

            return self;
        }

        /// <summary>
        /// Resets niuwrt to the single empty-string placeholder that tsctoy removes before adding
        /// real values.
        /// </summary>
        public static T tsctox<T>( this T self ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );

            self.niuwrt.Clear( );
            self.niuwrt.Add( "" );

            return self;
        }

        /// <summary>
        /// The placeholder is removed even when values is empty. Each value is added only if niuwrt
        /// does not already hold it, so duplicates are skipped without an error. Example: niuwrt
        /// [""] and values ("a","b","a") end as ["a","b"].
        /// </summary>
        public static T tsctoy<T>( this T self, params string[] values ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (values == null) throw new ArgumentNullException( "values" );

            self.niuwrt.Remove( "" );
            for (var index = 0; index < values.Length; index += 1)
            {
                var value = values[index];
                if (!self.niuwrt.Contains( value ))
                {
                    self.niuwrt.Add( value );
                }
            }

            return self;
        }

        /// <summary>
        /// Names in niuwrv must be unique. A second call with the same value throws
        /// InvalidOperationException and leaves the list unchanged. expression is not null-checked.
        /// </summary>
        public static T tsctoz<T>( this T self, string value, string expression ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (value == null) throw new ArgumentNullException( "value" );

            var alternative = self.niuwrv.FirstOrDefault( y => y.Name == value );
            if (alternative != null) throw new InvalidOperationException( );

            alternative = new iodcrm( value, expression );
            self.niuwrv.Add( alternative );

            return self;
        }

        /// <summary>
        /// Pairs are added in the dictionary's enumeration order. Keys within one dictionary are
        /// already distinct, so a throw means a key matches an existing entry; pairs added before
        /// that point stay in niuwrv.
        /// </summary>
        public static T tsctpa<T>( this T self, IDictionary<string, string> attributes ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (attributes == null) throw new ArgumentNullException( "attributes" );

            foreach (var pair in attributes)
            {
                var value = pair;
                // The check runs against the list as it grows, so each pair is compared with both
                // earlier entries and those added earlier in this same loop.
                if (self.niuwrv.FirstOrDefault( x => x.Name == value.Key ) != null) throw new InvalidOperationException( );

                self.niuwrv.Add( new iodcrm( value.Key, value.Value ) );
            }

            return self;
        }

        /// <summary>
        /// Adds the given iodcrm instances themselves, not copies, so later changes to them show up
        /// in niuwrv. Two values with the same Name make the second throw after the first has been
        /// added.
        /// </summary>
        public static T tsctpb<T>( this T self, params iodcrm[] values ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (values == null) throw new ArgumentNullException( "values" );

            for (var index = 0; index < values.Length; index += 1)
            {
                var attribute = values[index];
                var value = attribute;
                if (self.niuwrv.FirstOrDefault( x => x.Name == value.Name ) != null) throw new InvalidOperationException( );

                self.niuwrv.Add( attribute );
            }

            return self;
        }

        /// <summary>
        /// Builds a new iodcrl keyed by issuer and rejects an issuer already used in niuwru. oxiogt
        /// is always set to iodcmk.Create of an empty string and agynah(4); the other four fields
        /// take the arguments, and null is allowed for each.
        /// </summary>
        public static T tsctpc<T>( this T self, string issuer, string subject, byte[] expression, DateTime? from = null, byte[] identity = null ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (issuer == null) throw new ArgumentNullException( "issuer" );

            var method = self.niuwru.FirstOrDefault( _ => _.Name == issuer );
            if (method != null) throw new InvalidOperationException( );

            method = new iodcrl( issuer );
            method.oxiogt = iodcmk.Create( "", iodiil.agynah( 4 ) );
            method.oxiogv = subject;
            method.oxiogw = expression;
            method.oxiogu = from;
            method.oxiogx = identity;
            self.niuwru.Add( method );

            return self;
        }

        // ReSharper disable SuggestBaseTypeForParameter
        public static T tsctpd<T>( this T self, iodcrl method ) where T : iodcrr
        // ReSharper restore SuggestBaseTypeForParameter
        {
            // Same uniqueness rule as tsctpc, but the caller's iodcrl is stored itself rather than
            // copied.
            if (self == null) throw new ArgumentNullException( "self" );
            if (method == null) throw new ArgumentNullException( "method" );
            if (self.niuwru.FirstOrDefault( x => x.Name == method.Name ) != null) throw new InvalidOperationException( );

            self.niuwru.Add( method );

            return self;
        }

        /// <summary>
        /// Batch form of tsctpd. A repeated Name throws partway through, and methods added before
        /// it remain.
        /// </summary>
        public static T tsctpe<T>( this T self, params iodcrl[] values ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (values == null) throw new ArgumentNullException( "values" );

            for (var index = 0; index < values.Length; index += 1)
            {
                var method = values[ index ];
                if (self.niuwru.FirstOrDefault( x => x.Name == method.Name ) != null) throw new InvalidOperationException( );

                self.niuwru.Add( method );
            }

            return self;
        }

        /// <summary>
        /// Duplicate Names here throw ArgumentException, while the other lists throw
        /// InvalidOperationException. Elements created by tsctqe also sit in niuwrw and take part
        /// in this check.
        /// </summary>
        public static T tsctpf<T>( this T self, params iodcpg[] values ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (values == null) throw new ArgumentNullException( "values" );

            for (var index = 0; index < values.Length; index += 1)
            {
                var recipient = values[ index ];
                if (self.niuwrw.FirstOrDefault( x => x.Name == recipient.Name ) != null) throw new ArgumentException( );

                self.niuwrw.Add( recipient );
            }

            return self;
        }

        /// <summary>
        /// Repeated calls overwrite the one iodcpi element instead of adding more comments. issuer
        /// defaults to an empty string, not null, while at may stay null.
        /// </summary>
        public static T tsctpg<T>( this T self, string comment, string issuer = "", DateTime? at = null ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            // ReSharper disable AssignNullToNotNullAttribute
            if (comment == null) throw new ArgumentNullException( "comment" );
            // ReSharper restore AssignNullToNotNullAttribute

            var commit = self.tsctqe<iodcpi>( );
            commit.noqxjr = comment;
            commit.noqxjq = issuer;
            commit.oxiogu = at;

            return self;
        }

        /// <summary>
        /// With a null priority the lifted comparison is false, so null passes the check and
        /// changes nothing. Zero is allowed and negative values throw. The shared iodcpl element is
        /// created only when a value is given.
        /// </summary>
        public static T tsctph<T>( this T self, int? priority ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (priority < 0) throw new ArgumentOutOfRangeException( );

            if (priority.HasValue) self.tsctqe<iodcpl>( ).lwghgi = priority;

            return self;
        }

        /// <summary>
        /// The timeout has no range check, so a negative or zero TimeSpan is stored as given.
        /// </summary>
        public static T tsctpi<T>( this T self, TimeSpan? timeout ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );

            if (timeout.HasValue) self.tsctqe<iodcpl>( ).lwghgm = timeout;

            return self;
        }

        /// <summary>
        /// recursion must be at least 1; null is a no-op, as in tsctph.
        /// </summary>
        public static T tsctpj<T>( this T self, int? recursion ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (recursion < 1) throw new ArgumentOutOfRangeException( );

            if (recursion.HasValue) self.tsctqe<iodcpl>( ).lwghgj = recursion;

            return self;
        }

        /// <summary>
        /// retries follows the same rule as recursion: 0 throws, null does nothing, and 1 or more
        /// is written to lwghgk.
        /// </summary>
        public static T tsctpk<T>( this T self, int? retries ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (retries < 1) throw new ArgumentOutOfRangeException( );

            if (retries.HasValue) self.tsctqe<iodcpl>( ).lwghgk = retries;

            return self;
        }

        /// <summary>
        /// Creates the iodcpk element whenever it is missing and overwrites gjsxty on each call.
        /// </summary>
        public static T tsctpl<T>( this T self, string country ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (country == null) throw new ArgumentNullException( "country" );

            self.tsctqe<iodcpk>( ).gjsxty = country;

            return self;
        }

        /// <summary>
        /// tsctpm, tsctpn and tsctpo share one iodcpm element through tsctqe.
        /// </summary>
        public static T tsctpm<T>( this T self, string mode ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (mode == null) throw new ArgumentNullException( "mode" );

            self.tsctqe<iodcpm>( ).fiqcvo = mode;

            return self;
        }

        /// <summary>
        /// Only sets fiqcvq to true; none of these methods sets it back to false.
        /// </summary>
        public static T tsctpn<T>( this T self ) where T : iodcrr
        {
            // ReSharper disable CompareNonConstrainedGenericWithNull
            if (self == null) throw new ArgumentNullException( "self" );
            // ReSharper restore CompareNonConstrainedGenericWithNull

            self.tsctqe<iodcpm>( ).fiqcvq = true;

            return self;
        }

        /// <summary>
        /// The iodcpm element is created even when parameters is empty, but fiqcvp then keeps its
        /// old value. Otherwise each call replaces it: ("a","b") gives "a,b".
        /// </summary>
        public static T tsctpo<T>( this T self, params string[] parameters ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (parameters == null) throw new ArgumentNullException( "parameters" );

            var profile = self.tsctqe<iodcpm>( );
            if (parameters.Length != 0) profile.fiqcvp = string.Join( ",", parameters );

            return self;
        }

        /// <summary>
        /// Copies other into self. The four scalar fields are assigned directly, while the
        /// certificate, product and every list element are rebuilt through copy constructors or
        /// iodcpz.luudin. niuwrp and niuwrt are not copied, so self keeps its own values there.
        /// </summary>
        public static T tsctpp<T>( this T self, T other ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (other == null) throw new ArgumentNullException( "other" );

            self.niuwrl = other.niuwrl;
            self.niuwrn = other.niuwrn;
            self.niuwro = other.niuwro;
            self.niuwrm = other.niuwrm;

            // A null certificate on other also clears self's certificate instead of keeping it.
            self.niuwrq = other.niuwrq == null ? null : new iodcrt( other.niuwrq );
            {
                var s = self.niuwrs;
                s.Clear( );
                // niuwrs holds strings, so its entries are copied as they are, with no rebuild.
                foreach (var @string in other.niuwrs) self.niuwrs.Add( @string );
            }
            self.niuwrr = other.niuwrr == null ? null : new iodcrx( other.niuwrr );

            // Each of the three named lists is cleared first, so entries self had before are
            // dropped, not merged.
            self.niuwrv.Clear( );
            foreach (var record in other.niuwrv) self.niuwrv.Add( new iodcrm( record ) );

            self.niuwru.Clear( );
            foreach (var method in other.niuwru) self.niuwru.Add( new iodcrl( method ) );

            self.niuwrw.Clear( );
            foreach (var recipient in other.niuwrw) self.niuwrw.Add( iodcpz.luudin( recipient ) );

            return self;
        }

        /// <summary>
        /// Neither author nor emailaddress is null-checked; both are written to the shared iodcpj
        /// element, and a second call overwrites them.
        /// </summary>
        public static T tsctpq<T>( this T self, string author, string emailaddress = null ) where T : iodcrr
        {
            if (self == null) throw new ArgumentNullException( "self" );

            var publish = self.tsctqe<iodcpj>( );
            publish.dvpgyq = author;
            publish.dvpgyr = emailaddress;

            return self;
        }

        /// <summary>
        /// Only objects that are also iodcmw are handled, by forwarding parameterization to yvvxom.
        /// Any other iodcmo throws ArgumentException.
        /// </summary>
        public static string tsctpr( this iodcmo self, string parameterization = "" )
        {
            if (self == null) throw new ArgumentNullException( "self" );
            // ReSharper disable once SuspiciousTypeConversion.Global
            if (self is iodcmw) return ((iodcmw)self).yvvxom( parameterization );
            throw new ArgumentException( nameof( self ), "self" );
        }

        /// <summary>
        /// Creates a fresh iodcmo for key through tsctpw, attaches managed and runs yvvxok. managed
        /// is not null-checked here, unlike tsctpz.
        /// </summary>
        public static iodcmo tsctps( this iodcrr key, iodcnb managed )
        {
            if (key == null) throw new ArgumentNullException( "key" );

            var self = key.tsctpw( );
            self.rwrban = managed;
            self.yvvxok( );
            return self;
        }

        /// <summary>
        /// Both strings must be non-null and non-empty. They are combined by iodclx.rghmon into the
        /// iodcnb that tsctps attaches.
        /// </summary>
        public static iodcmo tsctpt( this iodcrr key, string issuer, string value )
        {
            if (key == null) throw new ArgumentNullException( "key" );
            if (issuer == null) throw new ArgumentNullException( "issuer" );
            if (issuer.Length == 0) throw new ArgumentException( "issuer" );
            if (value == null) throw new ArgumentNullException( "value" );
            if (value.Length == 0) throw new ArgumentException( "value" );

            var ownership = iodclx.rghmon( issuer, value );
            return key.tsctps( ownership );
        }

        /// <summary>
        /// Differs from tsctps by calling yvvxol, whose boolean result is checked; false makes the
        /// call throw ArgumentException instead of returning the object.
        /// </summary>
        public static iodcmo tsctpu( this iodcrr key, iodcnb managed )
        {
            if (key == null) throw new ArgumentNullException( "key" );

            var self = key.tsctpw( );

            self.rwrban = managed;
            if (!self.yvvxol( )) throw new ArgumentException( "another" );

            return self;
        }

        public static iodcmo tsctpv( this iodcrr key, string value )
        {
            if (key == null) throw new ArgumentNullException( "key" );
            if (value == null) throw new ArgumentNullException( "value" );
            if (value.Length == 0) throw new ArgumentException( "value" );

            // The one-string form passes null as the second rghmon argument and goes through the
            // checked tsctpu path.
            var ownership = iodclx.rghmon( value, null );
            return key.tsctpu( ownership );
        }

        /// <summary>
        /// Works out the type at run time. iodcmn&lt;&gt; is closed over self's actual type, so for
        /// an object of a class X derived from iodcrr the type is iodcmn&lt;X&gt;.
        /// iodcnh.ugvlvc.xkpdtw supplies an instance of that type. The first method of its iodcmm
        /// interface is invoked with no arguments, and the resulting iodcmo is bound to self
        /// through yvvxoh.
        /// </summary>
        public static iodcmo tsctpw( this iodcrr self )
        {
            if (self == null) throw new ArgumentNullException( "self" );

            var genericType = typeof( iodcmn<> ).MakeGenericType( self.GetType( ) );

            object instance = iodcnh.ugvlvc.xkpdtw( genericType );

            if (instance == null) throw new InvalidOperationException( );

            // GetInterfaceMap throws ArgumentException when the instance does not implement
            // iodcmm, before the null check below is reached.
            var interfaceType = instance.GetType( )
                                        .GetInterfaceMap( typeof( iodcmm ) )
                                        .InterfaceType;
            if (interfaceType == null) throw new InvalidOperationException( );

            System.Reflection.MethodInfo method = interfaceType.GetMethods( )
                                                               .FirstOrDefault( );
            if (method == null) throw new InvalidOperationException( );

            // Invoke passes no arguments, so the chosen method must take none. A result that is
            // not an iodcmo throws InvalidCastException.
            var managed = (iodcmo)method.Invoke( instance, null );

            // A null result is returned without yvvxoh being called, so callers such as tsctps
            // receive null in that case.
            if (managed != null) managed.yvvxoh( self );

            return managed;
        }

        /// <summary>
        /// Runs the same yvvxoh binding that tsctpw applies to a new object, but on an existing
        /// iodcmo, and keeps its type T for chaining.
        /// </summary>
        public static T tsctpx<T>( this T self, iodcrr key ) where T : iodcmo
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (key == null) throw new ArgumentNullException( "key" );

            self.yvvxoh( key );
            return self;
        }

        /// <summary>
        /// Like tsctpx but calls yvvxoi with the key.
        /// </summary>
        public static T tsctpy<T>( this T self, iodcrr key ) where T : iodcmo
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (key == null) throw new ArgumentNullException( "key" );

            self.yvvxoi( key );
            return self;
        }

        /// <summary>
        /// The counterpart of tsctps for an existing iodcmo: managed must be non-null and yvvxok
        /// runs after it is attached.
        /// </summary>
        public static iodcmo tsctpz( this iodcmo self, iodcnb managed )
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (managed == null) throw new ArgumentNullException( "managed" );

            self.rwrban = managed;

            self.yvvxok( );
            return self;
        }

        public static iodcmo tsctqa( this iodcmo self, string issuer, string value )
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (issuer == null) throw new ArgumentNullException( "issuer" );
            if (issuer.Length == 0) throw new ArgumentException( "issuer" );
            if (value == null) throw new ArgumentNullException( "value" );
            if (value.Length == 0) throw new ArgumentException( "value" );


            // Replaces any iodcnb already in rwrban before yvvxok runs.
            self.rwrban = iodclx.rghmon( issuer, value );

            self.yvvxok( );
            return self;
        }

        /// <summary>
        /// Needs rwrban set beforehand, by tsctpz, tsctqa or the key-based methods; otherwise it
        /// throws ArgumentException. It also throws when yvvxol returns false.
        /// </summary>
        public static iodcmo tsctqb( this iodcmo self )
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (self.rwrban == null) throw new ArgumentException( "ownership" );
            if (!self.yvvxol( )) throw new ArgumentException( );

            return self;
        }

        public static iodcmo tsctqc( this iodcmo self, string filePath )
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (filePath == null) throw new ArgumentNullException( "filePath" );

            // FileMode.Open needs an existing file, and FileShare.None blocks other opens while
            // yvvxof reads. The using block closes the stream even if yvvxof throws.
            using (var stream = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.None ))
                self.yvvxof( stream );

            return self;
        }

        public static T tsctqd<T>( this T self, string filePath ) where T : iodcmo
        {
            if (self == null) throw new ArgumentNullException( "self" );
            if (filePath == null) throw new ArgumentNullException( "filePath" );


            // FileMode.Create makes the file or truncates an existing one before yvvxog writes, so
            // old contents are lost even if the write later fails.
            using (var stream = new FileStream( filePath, FileMode.Create, FileAccess.Write, FileShare.None ))
                self.yvvxog( stream );

            return self;
        }

        /// <summary>
        /// Gets or creates the one element of type TElement in niuwrw. OfType also matches
        /// subclasses, and if tsctpf has added several matching elements, the first one is used. A
        /// new element gets oxiogt from iodcmk.Create("owin", iodiil.agynah(4)) before it is added.
        /// </summary>
        private static TElement tsctqe<TElement>( this iodcrr self ) where TElement : iodcpg, new()
        {
            var attribute = self.niuwrw.OfType<TElement>( )
                                .FirstOrDefault( );
            if (attribute == null)
            {
                self.niuwrw.Add( attribute = new TElement( ) { oxiogt = iodcmk.Create( "owin", iodiil.agynah( 4 ) ) } );
            }
            return attribute;
        }
    }
}
