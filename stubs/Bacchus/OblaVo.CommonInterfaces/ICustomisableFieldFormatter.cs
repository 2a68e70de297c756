// Stand-in for the host application's framework: a formatter that shows the customer's labels.
using System;

namespace OblaVo.CommonInterfaces
{
    /// <summary>Formats values (label keys) as the customer's labels.</summary>
    public interface ICustomisableFieldFormatter : IFormatProvider, ICustomFormatter
    {
    }
}
