using UnityEngine;

//Inspector: shows a field read-only
public class ShowOnlyAttribute : PropertyAttribute
{
}
