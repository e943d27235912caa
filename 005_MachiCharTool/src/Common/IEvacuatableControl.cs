namespace MachiCharTool.Common
{
    /// <summary>The interface of evacuatable buttons.</summary>
    internal interface IEvacuatableControl
    {
        /// <summary>Gets or sets a flag of evacuatable.</summary>
        bool IsEvacuatable { get; set; }
        /// <summary>Gets or sets a flag of evacuated.</summary>
        bool IsEvacuated { get; set; }
        /// <summary>Gets or sets a flag of removing this control from place.</summary>
        bool IsRemove { get; set; }

        /// <summary>Sets one of the animation of evacuation.</summary>
        /// <param name="eventType">The type of the event.</param>
        void SetEvacuateAnimation(int eventType);
    }
}
