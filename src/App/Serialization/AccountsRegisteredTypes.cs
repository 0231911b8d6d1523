namespace Accounts;

// Types that only the JSON context's registrations name.
public class ClientList<T>;

public class Envelope;

public class ConnectionState;

public class ClientState;

public class ClientRecord;

public class Route;

public class Lease;

public class Item;

public class Notice;

public class Report;
