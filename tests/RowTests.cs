using System.Collections.Generic;
using Xunit;

namespace WpfApplication2.Tests
{
    public class RowTests
    {
        // A grid cell shows a value that code sets only when the row raises PropertyChanged for it.
        [Fact]
        public void SettingAValueRaisesPropertyChangedForIt()
        {
            List<string> changed = new List<string>();
            Expressions expression = new Expressions();
            Variables variable = new Variables();
            expression.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            variable.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            expression.Expression = "Variable1Expression1";
            variable.Variable = "Variable1";

            Assert.Equal(new[] { "Expression", "Variable" }, changed);
        }
    }
}
