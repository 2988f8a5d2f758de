using System;

namespace DrareDor
{   
    /// <summary>
    /// Delegate for property specification event.
    /// </summary>
    public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);
}
