using System.Drawing;
using System.Windows.Forms;
using MelveVik;
using Noogen.Validation;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
	public class MelveVikTests
	{
	}
}
