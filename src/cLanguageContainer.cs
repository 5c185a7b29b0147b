/*
 * Holds a name, a colored name, an original name and a description as public strings, with getters
 * for three of them.
 */
using UnityEngine;

public class cLanguageContainer  
{
    // This is a simple container class
    public string mName;
    public string mNameWithColor;
    public string mNameOriginal;
    public string mDescription;

    // Get functions
    public string getName()
    {
        return this.mName;
    }
    public string getName_WithColor()
    {
        return this.mNameWithColor;
    }
    public string getDescription()
    {
        return this.mDescription;
    }
}
