/*
 * Maps each key to its IConnection, inheriting all dictionary behaviour.
 */
using System.Collections.Generic;

namespace Spotter
{
    public class Connections : Dictionary<string, IConnection> { }
}
