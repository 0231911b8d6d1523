namespace App.Serialization;

// Types that only the JSON context's registrations name.
public class ServerMetadata;

public class ProbeResult;

public class ConfigData;

public class KnownFingerprints;

public class Profile;
