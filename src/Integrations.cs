/*
 * Maps string keys to COM integration settings with plain Dictionary behavior.
 */
using System.Collections.Generic;

namespace Spotter {
    public class Integrations: Dictionary<string, IntegrationCOMConfig> {
        public Integrations()
            : base() {
        }
    }
}
