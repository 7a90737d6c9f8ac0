using System.Runtime.CompilerServices;

// The integration start (Start/) runs the scheduled jobs that have no public facade.
[assembly: InternalsVisibleTo("NORDEMEX.eCommerce.Integration.Start")]
