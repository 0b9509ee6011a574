using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
namespace ATV212ParameterManager
{
    /// <summary> 
    /// Provides access to the parameters of the ATV212 device model.
    /// </summary>
    public class ATV212ParameterManagerPort : ParametersManagerPort, IATV212ParameterManagerPort
    {
        #region private members

        /// <summary>
        /// The brick that possesses this port.
        /// </summary>
        private readonly ATV212ParameterManagerBrick atv212ParameterManagerBrick;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ATV212ParameterManagerPort"/> class.
        /// </summary>
        /// <param name="myParametersManagerBrick"><paramref name="myParametersManagerBrick"/>'s brick implementing the port.</param>
        /// <param name="myPortOwner">Brick or module that owns this instance.</param>
        public ATV212ParameterManagerPort(ParametersManagerBrick myParametersManagerBrick, IArchitectureElement myPortOwner)
            : base(myParametersManagerBrick, myPortOwner)
        {
            // The cast yields null for any other brick type, and every forwarding call would then
            // throw.
            this.atv212ParameterManagerBrick = myParametersManagerBrick as ATV212ParameterManagerBrick;
        }

        #endregion

        #region public methods
        /// <summary>
        /// Returns the element registered for the specified mnemonic as an attribute.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns the <see cref="IAttribute"/> for the specified mnemonic. Return null if the mnemonic is not found.</returns>
        public IAttribute GetAttribute(string mnemo)
        {
            // All port methods forward to the owning brick, so the lookups resolve in its
            // "DeviceParameters" model under the RAM configuration.
            return this.atv212ParameterManagerBrick.GetAttribute(mnemo);
        }

        /// <summary>
        /// Returns the value of the attribute 'DecimalNb' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns the value of the attribute 'DecimalNb' for the specified mnemonic.0 if the mnemonic is incorrect.</returns>
        public short GetDecimalNb(string mnemo)
        {
            // Unsigned values above 32767 come back negative because of the short cast in the
            // brick.
            return this.atv212ParameterManagerBrick.GetDecimalNb(mnemo);
        }

        /// <summary>
        /// Returns the value of the attribute 'DispalyedValue' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'DispalyedValue' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetDisplayValue(string mnemo)
        {
            return this.atv212ParameterManagerBrick.GetDisplayValue(mnemo);
        }

        /// <summary>
        /// Returns the Element Registered in the Model.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IElement"/> corresponding to the Element for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IElement GetElementByMnemo(string mnemo)
        {
            return this.atv212ParameterManagerBrick.GetElementByMnemo(mnemo);
        }

        /// <summary>
        /// Returns the Group Registered in the Model.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IGroup"/> corresponding to the Element for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IGroup GetGroup(string mnemo)
        {
            return this.atv212ParameterManagerBrick.GetGroup(mnemo);
        }

        /// <summary>
        /// Returns the value of the attribute 'MaxValue' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'MaxValue' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetMaxValue(string mnemo)
        {
            return this.atv212ParameterManagerBrick.GetMaxValue(mnemo);
        }

        /// <summary>
        /// Returns the value of the attribute 'MinValue' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'MinValue' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetMinValue(string mnemo)
        {
            return this.atv212ParameterManagerBrick.GetMinValue(mnemo);
        }

        /// <summary>
        /// Returns the parameter for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IParameter"/> corresponding to the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IParameter GetParameter(string mnemo)
        {
            return this.atv212ParameterManagerBrick.GetParameter(mnemo);
        }

        /// <summary>
        /// Returns the value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a <see cref="IAttribute"/> corresponding to the value of the attribute 'Value' for the specified mnemonic.
        /// Return null if the mnemonic is not found.</returns>
        public IAttribute GetValue(string mnemo)
        {
            return this.atv212ParameterManagerBrick.GetValue(mnemo);
        }

        /// <summary>
        /// Returns the value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns the value of the attribute 'Value' for the specified mnemonic as an unsigned 16-bit integer.</returns>
        public ushort GetValueAsInt(string mnemo)
        {
            // The value is converted by ConvertToUInt16 on the brick side, so anything outside
            // 0–65535 is not represented as is.
            return this.atv212ParameterManagerBrick.GetValueAsInt(mnemo);
        }

        /// <summary>
        /// Returns the string value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">Mnemonic to search.</param>
        /// <returns>Returns a string corresponding to the value of the attribute 'Value' for the specified mnemonic.</returns>
        public string GetValueAsString(string mnemo)
        {
            // An unknown mnemonic throws instead of returning null, unlike GetValue.
            return this.atv212ParameterManagerBrick.GetValueAsString(mnemo);
        }

        /// <summary>
        /// Changes the value of the attribute 'Value' for the specified mnemonic.
        /// </summary>
        /// <param name="mnemo">mnemo path of the attribute.</param>
        /// <param name="sender">sender of the attribute.</param>
        /// <param name="value"> value expected</param>
        public void SetValue(string mnemo, object sender, object value)
        {
            // Nothing happens when the mnemonic has no Value attribute, and the caller is not
            // told.
            this.atv212ParameterManagerBrick.SetValue(mnemo, sender, value);
        }
        #endregion
    }
}
