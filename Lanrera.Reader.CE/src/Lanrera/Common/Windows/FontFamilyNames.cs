/*
 * Collection of FontFamilyName items that raises change notifications whenever its contents
 * change.
 */
using Lanrera.Common.Windows;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
#pragma warning disable 1591

namespace Lanrera.Common.Windows
{
	public class FontFamilyNames : ObservableCollection<FontFamilyName>
	{
	}
}
