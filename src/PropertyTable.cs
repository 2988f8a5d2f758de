/*
 * Stores a property bag's values in a hashtable keyed by property name, so the indexer and the get
 * and set events read and write the same values.
 */
using System.Collections;
namespace DrareDor
{
    /// <summary>
    /// PropertyGrid
    /// </summary>
    public class PropertyTable : PropertyBag 
    {
	    private Hashtable propValues;

	    public PropertyTable() 
        {
		    propValues = new Hashtable();
	    }
	    public object this[string key] 
        {
		    get 
            {
			    return propValues[key];
		    }
		    set 
            {
			    propValues[key] = value;
		    }
	    }

	    protected override void OnGetValue(PropertySpecEventArgs e) 
        {
		    // The value is filled in before the base handler runs. A name that was never stored
		    // gives null.
		    e.Value = propValues[e.Property.Name];
		    base.OnGetValue(e);
	    }
	    protected override void OnSetValue(PropertySpecEventArgs e) 
        {
		    propValues[e.Property.Name] = e.Value;
		    base.OnSetValue(e);
	    }
    }
}
