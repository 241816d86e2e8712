namespace ProjectMercury
{
    /// <summary>
    /// Controls the manner in which particles will be orientated.
    /// </summary>
    public enum BillboardStyle
    {
        /// <summary>
        /// No orientation will be applied.
        /// </summary>
        None,
        
        /// <summary>
        /// Orientation will be applied to create spherical billboards that always face the camera.
        /// </summary>
        Spherical,
        
        /// <summary>
        /// Orientation will be applied to create cylinderical billboards that orientate alongside the Y-Axis of the emitter.
        /// </summary>
        Cylindrical,
    }
}
