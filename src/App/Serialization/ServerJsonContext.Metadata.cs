#pragma warning disable CS8669
namespace App.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Net;
    using global::System.Net.Sockets;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::ng.knock.server.lib;
    using global::ng.knock.server.lib.Server;
    using global::ng.lib.Configuration;
    using global::Accounts;
    using global::ea;

    public partial class ServerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns true only when a converter registered on the options claims the type. The
        /// metadata then just wraps that converter, so a user-supplied converter overrides the
        /// generated shape. On false the caller falls back to the metadata built in this context.
        /// </summary>
        private static bool TryCreateValueInfo<TJsonMetadataType>(global::System.Text.Json.JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            // Only converters registered on the options are checked here; converter attributes on
            // the type are not consulted.
            JsonConverter converter = FindConverter(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                // Value info carries no property list. The converter reads and writes the whole
                // value, so the naming policy and other per-property options never reach inside
                // it.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            // The out value must be assigned on every path, so it is null whenever the method
            // returns false.
            jsonTypeInfo = null;
            return false;
        }

        /// <summary>
        /// Returns null when Converters is empty or no entry accepts the type. An accepting factory
        /// comes back already expanded into the converter it creates.
        /// </summary>
        private static JsonConverter FindConverter(Type type, JsonSerializerOptions options)
        {
            // The first converter in registration order whose CanConvert accepts the type wins.
            // Reordering options.Converters can therefore change which converter handles a type
            // when two of them both accept it.
            for (int i = 0; i < options.Converters.Count; i++)
            {
                // Once the options have been used they are read-only, so adding to Converters
                // afterwards throws instead of changing what this loop sees.
                JsonConverter? c = options.Converters[i];
                if (c != null && c.CanConvert(type))
                {
                    // Passes false because CanConvert was already true on the line above, so the
                    // check is not repeated.
                    return ResolveConverter(type, c, options, false);
                }
            }

            return null;
        }

        /// <summary>
        /// Metadata needs a concrete converter, so a factory is expanded exactly once for the
        /// requested type. With validateCanConvert left true, a converter that rejects the type
        /// throws instead of being used.
        /// </summary>
        private static JsonConverter ResolveConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // Callers other than FindConverter get this check by default, so a converter handed in
            // for the wrong type fails here, naming both types.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                // The format string receives the converter's type and the target type, in that
                // order.
                throw new InvalidOperationException(string.Format(Messages.ConverterCannotConvertFormat(), converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                // CreateConverter runs on every call for the type; none of its results are kept in
                // this class.
                converter = factory.CreateConverter(type, options);
                // Only one level of factory is unwrapped. A factory that yields null or another
                // factory throws, because a factory result is never resolved a second time.
                if (converter is null || converter is JsonConverterFactory)
                {
                    // Only the factory's type is passed here, since there is no usable converter
                    // to name.
                    throw new InvalidOperationException(string.Format(Messages.InvalidFactoryResultFormat(), factory.GetType()));
                }
            }

            // Never a factory at this point: either the converter passed in or the one its factory
            // produced.
            return converter;
        }

        /// <inheritdoc/>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? GetTypeInfo(global::System.Type type)
        {
            JsonTypeInfo? info;
            // Resolution goes through Options rather than the switch below. This means the
            // options' own resolver chain and cache decide the result. An unsupported type yields
            // null instead of throwing.
            Options.TryGetTypeInfo(type, out info);
            return info;
        }

        /// <summary>
        /// Types are matched by exact equality, so a subclass, an interface, or another closed
        /// generic such as List&lt;string&gt; falls through to null. A null lets a combined
        /// resolver try its next source instead of failing here. Nullable&lt;int&gt; needs its own
        /// entry because it is a different type from int. Each type is listed once, so the order of
        /// these checks does not change the result.
        /// </summary>
        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            // Nothing in this switch stores what it returns, so every call builds new metadata;
            // any reuse comes from the cache kept by the options.
            if (type == typeof(global::System.ValueTuple<int, byte[]>)) return this.ValueTupleOfInt32AndByteArray(options);
            if (type == typeof(global::System.Boolean)) return this.Boolean(options);
            if (type == typeof(global::System.Byte[])) return this.ByteArray(options);
            if (type == typeof(global::ng.knock.server.lib.Client)) return this.Client(options);
            if (type == typeof(global::ng.knock.server.lib.EncryptionKey)) return this.EncryptionKey(options);
            if (type == typeof(global::ng.knock.server.lib.ClientDeployment)) return this.ClientDeployment(options);
            if (type == typeof(global::App.Serialization.Handshake)) return this.CreateHandshakeInfo(options);
            if (type == typeof(global::App.Serialization.Profile)) return this.CreateProfileInfo(options);
            if (type == typeof(global::ng.knock.server.lib.Server.ServerRequest)) return this.ServerRequest(options);
            if (type == typeof(global::ng.knock.server.lib.ServerConfig)) return this.ServerConfig(options);
            if (type == typeof(global::ng.lib.Configuration.BaseConfig)) return this.CreateBaseConfigTypeInfo(options);
            // Only this closed form is listed; a ClientList of any other element type gets null.
            if (type == typeof(global::Accounts.ClientList<global::ng.knock.server.lib.Client>)) return this.CreateClientListTypeInfo(options);
            if (type == typeof(global::Accounts.Envelope)) return this.CreateEnvelopeTypeInfo(options);
            if (type == typeof(global::Accounts.ConnectionState)) return this.CreateConnectionStateTypeInfo(options);
            if (type == typeof(global::Accounts.ClientState)) return this.CreateClientStateTypeInfo(options);
            if (type == typeof(global::Accounts.ClientInfo)) return this.CreateClientInfoTypeInfo(options);
            if (type == typeof(global::Accounts.ClientRecord)) return this.CreateClientRecordTypeInfo(options);
            if (type == typeof(global::Accounts.Route)) return this.CreateRouteTypeInfo(options);
            if (type == typeof(global::Accounts.Lease)) return this.CreateLeaseInfo(options);
            if (type == typeof(global::Accounts.Item)) return this.CreateItemInfo(options);
            if (type == typeof(global::Accounts.Notice)) return this.CreateNoticeInfo(options);
            if (type == typeof(global::Accounts.Report)) return this.CreateReportInfo(options);
            if (type == typeof(global::App.Serialization.Session)) return this.CreateSessionInfo(options);
            if (type == typeof(global::App.Serialization.Packet)) return this.CreatePacketInfo(options);
            if (type == typeof(global::App.Serialization.Header)) return this.CreateHeaderInfo(options);
            // List<Client> and BindingList<Client> further down share an element type but still
            // need their own entries, since each collection type is compared as a whole.
            if (type == typeof(global::System.Collections.Generic.List<global::ng.knock.server.lib.Client>)) return this.CreateClientListInfo(options);
            if (type == typeof(global::System.Collections.Generic.List<global::Accounts.ClientRecord>)) return this.CreateClientRecordListInfo(options);
            if (type == typeof(global::System.Collections.Generic.List<global::Accounts.Item>)) return this.CreateItemListInfo(options);
            if (type == typeof(global::System.Collections.Generic.List<global::System.UInt16>)) return this.CreateUInt16ListInfo(options);
            if (type == typeof(global::System.ComponentModel.BindingList<global::ng.knock.server.lib.Client>)) return this.CreateClientBindingListInfo(options);
            if (type == typeof(global::System.DateTime)) return this.DateTime(options);
            if (type == typeof(global::System.Guid)) return this.Guid(options);
            // This is the only entry whose fallback is a fixed converter rather than reflection;
            // see the IPAddress method.
            if (type == typeof(global::System.Net.IPAddress)) return this.IPAddress(options);
            if (type == typeof(global::System.Net.Sockets.AddressFamily)) return this.AddressFamily(options);
            if (type == typeof(global::System.Version)) return Version(options);
            if (type == typeof(global::System.Int32)) return Int32(options);
            if (type == typeof(global::System.Nullable<global::System.Int32>)) return this.NullableInt32(options);
            if (type == typeof(global::System.Int64)) return Int64(options);
            if (type == typeof(global::System.String)) return String(options);
            if (type == typeof(global::System.UInt16)) return UInt16(options);
            if (type == typeof(global::System.UInt16[])) return UInt16Array(options);
            return null;
        }

        /// <summary>
        /// The context resolves with the options given here. Default passes a copy of
        /// CamelCaseOptions, so the shared static instance is not the one handed to the base class.
        /// </summary>
        public ServerJsonContext(global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }

        /// <inheritdoc/>
        protected override global::System.Text.Json.JsonSerializerOptions? GeneratedSerializerOptions => CamelCaseOptions;

        /// <summary>
        /// One instance serves every options object that reaches Create; it receives the options on
        /// each call rather than keeping them.
        /// </summary>
        private static readonly global::System.Text.Json.Serialization.Metadata.DefaultJsonTypeInfoResolver ReflectionResolver = new();

        /// <summary>
        /// The options' own converter for the type first, else the metadata that System.Text.Json
        /// builds by reflection; its member types come back through the switch above.
        /// </summary>
        private static JsonTypeInfo<T> Create<T>(global::System.Text.Json.JsonSerializerOptions options) =>
            TryCreateValueInfo<T>(options, out var info) ? info : (JsonTypeInfo<T>)ReflectionResolver.GetTypeInfo(typeof(T), options);

        /// <summary>
        /// The tuple keeps its values in the fields Item1 and Item2, which System.Text.Json reads
        /// and writes only when the options set IncludeFields.
        /// </summary>
        private JsonTypeInfo<global::System.ValueTuple<int, byte[]>> ValueTupleOfInt32AndByteArray(JsonSerializerOptions options) => Create<global::System.ValueTuple<int, byte[]>>(options);
        private JsonTypeInfo<global::System.Boolean> Boolean(JsonSerializerOptions options) => Create<global::System.Boolean>(options);
        /// <summary>
        /// A byte array is written as one Base64 string rather than a number array: bytes 1, 2, 3
        /// become "AQID".
        /// </summary>
        private JsonTypeInfo<global::System.Byte[]> ByteArray(JsonSerializerOptions options) => Create<global::System.Byte[]>(options);
        private JsonTypeInfo<global::ng.knock.server.lib.Client> Client(JsonSerializerOptions options) => Create<global::ng.knock.server.lib.Client>(options);
        private JsonTypeInfo<global::ng.knock.server.lib.EncryptionKey> EncryptionKey(JsonSerializerOptions options) => Create<global::ng.knock.server.lib.EncryptionKey>(options);
        private JsonTypeInfo<global::ng.knock.server.lib.ClientDeployment> ClientDeployment(JsonSerializerOptions options) => Create<global::ng.knock.server.lib.ClientDeployment>(options);
        private JsonTypeInfo<global::App.Serialization.Handshake> CreateHandshakeInfo(JsonSerializerOptions options) => Create<global::App.Serialization.Handshake>(options);
        private JsonTypeInfo<global::App.Serialization.Profile> CreateProfileInfo(JsonSerializerOptions options) => Create<global::App.Serialization.Profile>(options);
        private JsonTypeInfo<global::ng.knock.server.lib.Server.ServerRequest> ServerRequest(JsonSerializerOptions options) => Create<global::ng.knock.server.lib.Server.ServerRequest>(options);
        private JsonTypeInfo<global::ng.knock.server.lib.ServerConfig> ServerConfig(JsonSerializerOptions options) => Create<global::ng.knock.server.lib.ServerConfig>(options);
        private JsonTypeInfo<global::ng.lib.Configuration.BaseConfig> CreateBaseConfigTypeInfo(JsonSerializerOptions options) => Create<global::ng.lib.Configuration.BaseConfig>(options);
        private JsonTypeInfo<global::Accounts.ClientList<global::ng.knock.server.lib.Client>> CreateClientListTypeInfo(JsonSerializerOptions options) => Create<global::Accounts.ClientList<global::ng.knock.server.lib.Client>>(options);
        private JsonTypeInfo<global::Accounts.Envelope> CreateEnvelopeTypeInfo(JsonSerializerOptions options) => Create<global::Accounts.Envelope>(options);
        private JsonTypeInfo<global::Accounts.ConnectionState> CreateConnectionStateTypeInfo(JsonSerializerOptions options) => Create<global::Accounts.ConnectionState>(options);
        private JsonTypeInfo<global::Accounts.ClientState> CreateClientStateTypeInfo(JsonSerializerOptions options) => Create<global::Accounts.ClientState>(options);
        private JsonTypeInfo<global::Accounts.ClientInfo> CreateClientInfoTypeInfo(JsonSerializerOptions options) => Create<global::Accounts.ClientInfo>(options);
        private JsonTypeInfo<global::Accounts.ClientRecord> CreateClientRecordTypeInfo(JsonSerializerOptions options) => Create<global::Accounts.ClientRecord>(options);
        private JsonTypeInfo<global::Accounts.Route> CreateRouteTypeInfo(JsonSerializerOptions options) => Create<global::Accounts.Route>(options);
        private JsonTypeInfo<global::Accounts.Lease> CreateLeaseInfo(JsonSerializerOptions options) => Create<global::Accounts.Lease>(options);
        private JsonTypeInfo<global::Accounts.Item> CreateItemInfo(JsonSerializerOptions options) => Create<global::Accounts.Item>(options);
        private JsonTypeInfo<global::Accounts.Notice> CreateNoticeInfo(JsonSerializerOptions options) => Create<global::Accounts.Notice>(options);
        private JsonTypeInfo<global::Accounts.Report> CreateReportInfo(JsonSerializerOptions options) => Create<global::Accounts.Report>(options);
        private JsonTypeInfo<global::App.Serialization.Session> CreateSessionInfo(JsonSerializerOptions options) => Create<global::App.Serialization.Session>(options);
        private JsonTypeInfo<global::App.Serialization.Packet> CreatePacketInfo(JsonSerializerOptions options) => Create<global::App.Serialization.Packet>(options);
        private JsonTypeInfo<global::App.Serialization.Header> CreateHeaderInfo(JsonSerializerOptions options) => Create<global::App.Serialization.Header>(options);
        private JsonTypeInfo<global::System.Collections.Generic.List<global::ng.knock.server.lib.Client>> CreateClientListInfo(JsonSerializerOptions options) => Create<global::System.Collections.Generic.List<global::ng.knock.server.lib.Client>>(options);
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Accounts.ClientRecord>> CreateClientRecordListInfo(JsonSerializerOptions options) => Create<global::System.Collections.Generic.List<global::Accounts.ClientRecord>>(options);
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Accounts.Item>> CreateItemListInfo(JsonSerializerOptions options) => Create<global::System.Collections.Generic.List<global::Accounts.Item>>(options);
        /// <summary>
        /// Unlike byte[], a List&lt;ushort&gt; or ushort[] is written as a JSON array of numbers,
        /// for example [22, 443].
        /// </summary>
        private JsonTypeInfo<global::System.Collections.Generic.List<global::System.UInt16>> CreateUInt16ListInfo(JsonSerializerOptions options) => Create<global::System.Collections.Generic.List<global::System.UInt16>>(options);
        private JsonTypeInfo<global::System.ComponentModel.BindingList<global::ng.knock.server.lib.Client>> CreateClientBindingListInfo(JsonSerializerOptions options) => Create<global::System.ComponentModel.BindingList<global::ng.knock.server.lib.Client>>(options);
        /// <summary>
        /// Written as an ISO 8601 string, and a value of Utc kind ends in Z. Text in any other form
        /// throws JsonException on read.
        /// </summary>
        private JsonTypeInfo<global::System.DateTime> DateTime(JsonSerializerOptions options) => Create<global::System.DateTime>(options);
        /// <summary>
        /// Written as the 36-character form with four hyphens.
        /// </summary>
        private JsonTypeInfo<global::System.Guid> Guid(JsonSerializerOptions options) => Create<global::System.Guid>(options);

        /// <summary>
        /// System.Text.Json has no built-in shape for an address, so this hands over the converter
        /// that writes its string form, unless the options register their own.
        /// </summary>
        private JsonTypeInfo<global::System.Net.IPAddress> IPAddress(JsonSerializerOptions options) =>
            TryCreateValueInfo<global::System.Net.IPAddress>(options, out var info) ? info : JsonMetadataServices.CreateValueInfo<global::System.Net.IPAddress>(options, new global::App.Serialization.IPAddressConverter());

        /// <summary>
        /// Written as its number unless the options register a string enum converter: InterNetwork
        /// is 2 and InterNetworkV6 is 23.
        /// </summary>
        private JsonTypeInfo<global::System.Net.Sockets.AddressFamily> AddressFamily(JsonSerializerOptions options) => Create<global::System.Net.Sockets.AddressFamily>(options);
        /// <summary>
        /// Written as a string of its set components: new Version(1, 2) becomes "1.2".
        /// </summary>
        private JsonTypeInfo<global::System.Version> Version(JsonSerializerOptions options) => Create<global::System.Version>(options);
        /// <summary>
        /// A plain JSON number; a quoted "42" fails on read unless the options' NumberHandling
        /// allows numbers in strings.
        /// </summary>
        private JsonTypeInfo<global::System.Int32> Int32(JsonSerializerOptions options) => Create<global::System.Int32>(options);
        /// <summary>
        /// A null value is written as JSON null, and a JSON null reads back as null instead of
        /// throwing.
        /// </summary>
        private JsonTypeInfo<global::System.Nullable<global::System.Int32>> NullableInt32(JsonSerializerOptions options) => Create<global::System.Nullable<global::System.Int32>>(options);
        /// <summary>
        /// A number with a fraction, such as 1.5, throws JsonException on read, as it does for the
        /// other integer types here.
        /// </summary>
        private JsonTypeInfo<global::System.Int64> Int64(JsonSerializerOptions options) => Create<global::System.Int64>(options);
        private JsonTypeInfo<global::System.String> String(JsonSerializerOptions options) => Create<global::System.String>(options);
        /// <summary>
        /// Range 0 to 65535; reading 65536 or -1 throws JsonException.
        /// </summary>
        private JsonTypeInfo<global::System.UInt16> UInt16(JsonSerializerOptions options) => Create<global::System.UInt16>(options);
        private JsonTypeInfo<global::System.UInt16[]> UInt16Array(JsonSerializerOptions options) => Create<global::System.UInt16[]>(options);

        /// <summary>
        /// Both settings shape every saved settings file and client list. PropertyNamingPolicy
        /// turns a member named ClientId into "clientId", and WriteIndented puts each property on
        /// its own line.
        /// </summary>
        private static readonly global::System.Text.Json.JsonSerializerOptions CamelCaseOptions = new global::System.Text.Json.JsonSerializerOptions()
        {
            // CamelCaseOptions must stay declared above Default, because static fields initialize
            // in text order and Default copies this instance. The policy renames only members
            // without [JsonPropertyName] and leaves dictionary keys as they are.
            PropertyNamingPolicy = global::System.Text.Json.JsonNamingPolicy.CamelCase,
            WriteIndented = true,
        };

        /// <summary>
        /// The attribute keeps this self-referencing static out of debugger views.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly ServerJsonContext Default = new global::App.Serialization.ServerJsonContext(new global::System.Text.Json.JsonSerializerOptions(global::App.Serialization.ServerJsonContext.CamelCaseOptions));

        /// <summary>
        /// Property names are encoded once at type load, so writing them later needs no per-call
        /// escaping. A null encoder means the default JavaScript encoder applies. Changing any of
        /// these strings changes the property names written to the JSON.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName01 = global::System.Text.Json.JsonEncodedText.Encode(Messages.ap(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName02 = global::System.Text.Json.JsonEncodedText.Encode(Messages.aq(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName03 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bn(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName04 = global::System.Text.Json.JsonEncodedText.Encode(Messages.aS(), null);
        private static readonly global::System.Text.Json.JsonEncodedText bFirstNameText = global::System.Text.Json.JsonEncodedText.Encode(Messages.aP(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName06 = global::System.Text.Json.JsonEncodedText.Encode(Messages.aR(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName07 = global::System.Text.Json.JsonEncodedText.Encode(Messages.ar(), null);
        /// <summary>
        /// TextName is also grouped under Packet in Messages, so renaming it there changes this
        /// property name too.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText bSecondNameText = global::System.Text.Json.JsonEncodedText.Encode(Messages.TextName(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName09 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bO(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName10 = global::System.Text.Json.JsonEncodedText.Encode(Messages.aT(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName11 = global::System.Text.Json.JsonEncodedText.Encode(Messages.at(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName12 = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bf(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName13 = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bg(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName14 = global::System.Text.Json.JsonEncodedText.Encode(Messages.BH(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName15 = global::System.Text.Json.JsonEncodedText.Encode(Messages.BG(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName16 = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bi(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName17 = global::System.Text.Json.JsonEncodedText.Encode(Messages.BJ(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName18 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bo(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName19 = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bx(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName20 = global::System.Text.Json.JsonEncodedText.Encode(Messages.BU(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName21 = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bl(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName22 = global::System.Text.Json.JsonEncodedText.Encode(Messages.BM(), null);
        /// <summary>
        /// These four read BO, Bo, BP and Bp, which differ only in letter case and give "phone",
        /// "number", "category" and "clientId".
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText cFirstNameText = global::System.Text.Json.JsonEncodedText.Encode(Messages.BO(), null);
        private static readonly global::System.Text.Json.JsonEncodedText cSecondNameText = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bo(), null);
        private static readonly global::System.Text.Json.JsonEncodedText cThirdNameText = global::System.Text.Json.JsonEncodedText.Encode(Messages.BP(), null);
        private static readonly global::System.Text.Json.JsonEncodedText cFourthNameText = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bp(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName27 = global::System.Text.Json.JsonEncodedText.Encode(Messages.BS(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName28 = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bs(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName29 = global::System.Text.Json.JsonEncodedText.Encode(Messages.BT(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName30 = global::System.Text.Json.JsonEncodedText.Encode(Messages.Bt(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName31 = global::System.Text.Json.JsonEncodedText.Encode(Messages.ba(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName32 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bB(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName33 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bb(), null);
        /// <summary>
        /// Messages.bE and Messages.aS both return "id", so this field and EncodedName04 hold the
        /// same text.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText reportIdName = global::System.Text.Json.JsonEncodedText.Encode(Messages.bE(), null);
        /// <summary>
        /// Messages.be returns "text", the same as TextName read by bSecondNameText.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText reportTextName = global::System.Text.Json.JsonEncodedText.Encode(Messages.be(), null);
        private static readonly global::System.Text.Json.JsonEncodedText reportCountName = global::System.Text.Json.JsonEncodedText.Encode(Messages.bF(), null);
        private static readonly global::System.Text.Json.JsonEncodedText reportNoteName = global::System.Text.Json.JsonEncodedText.Encode(Messages.bf(), null);
        /// <summary>
        /// Messages.bH and Messages.Bg both return "key", the same text as EncodedName12.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText sessionKeyName = global::System.Text.Json.JsonEncodedText.Encode(Messages.bH(), null);
        private static readonly global::System.Text.Json.JsonEncodedText sessionLabelName = global::System.Text.Json.JsonEncodedText.Encode(Messages.bh(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName40 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bP(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName41 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bp(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName42 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bQ(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName43 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bq(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName44 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bR(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName45 = global::System.Text.Json.JsonEncodedText.Encode(Messages.br(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName46 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bS(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName47 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bs(), null);
        private static readonly global::System.Text.Json.JsonEncodedText EncodedName48 = global::System.Text.Json.JsonEncodedText.Encode(Messages.bT(), null);
    }
}
