/*
 * Declares a port in which every member takes a mnemonic string: lookups of an element, a group, a
 * parameter or one attribute (value, display value, minimum, maximum), reads of the value as
 * ushort or string, a short from GetDecimalNb, and a SetValue write that also carries a sender
 * object.
 */
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace ATV212ParameterManager
{
    public interface IATV212ParameterManagerPort
    {
        IAttribute GetAttribute(string mnemo);

        short GetDecimalNb(string mnemo);

        IAttribute GetDisplayValue(string mnemo);

        IElement GetElementByMnemo(string mnemo);

        IGroup GetGroup(string mnemo);

        IAttribute GetMaxValue(string mnemo);

        IAttribute GetMinValue(string mnemo);

        IParameter GetParameter(string mnemo);

        IAttribute GetValue(string mnemo);

        ushort GetValueAsInt(string mnemo);

        string GetValueAsString(string mnemo);

        void SetValue(string mnemo, object sender, object value);
    }
}
