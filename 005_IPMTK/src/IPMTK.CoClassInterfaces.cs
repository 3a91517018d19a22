namespace IPMTK
{
    using System.Runtime.InteropServices;

    // ------------------------- DEFAULT INTERFACES -------------------------

    /// <summary>
    /// Default interfaces of the coclasses below whose IIDs appear nowhere in these files. They
    /// hold no members and carry no [ComImport]/[Guid]: the class members that would belong to
    /// them can't be bound to the server without the IID, and each class declares them itself.
    /// </summary>
    public interface IMeasurement { }
    public interface IXyMeasure { }
    public interface IProfileAnalysis { }
    public interface IRoughnessAnalysis { }
    public interface IImageAnalysis { }
    public interface IXPoint { }
    public interface IXVector { }
    public interface IXPlane { }
    public interface IXLine { }
    public interface IXSphere { }
    public interface IXCircle { }
    public interface IVk3Analysis { }

    // ------------------------- COCLASS INTERFACES -------------------------

    /// <summary>
    /// Each coclass interface carries the IID of its class's default interface, so
    /// `new GeometricPlane()` creates a GeometricPlaneClass.
    /// </summary>
    [ComImport, Guid("7DA532EB-2306-4AC9-9E9C-4F7309D44F47"), CoClass(typeof(CSeparationResultClass))]
    public interface CSeparationResult : ISeparationResult { }

    [ComImport, Guid("CC60BDCE-02EC-4D51-8CBB-E2CE59734053"), CoClass(typeof(GeometricPlaneClass))]
    public interface GeometricPlane : IGeometricPlane { }

    [ComImport, Guid("CC60BDCE-02EC-4D51-8CBB-E2CE59734053"), CoClass(typeof(GeometricPseudoPlaneClass))]
    public interface GeometricPseudoPlane : IGeometricPlane { }

    [ComImport, Guid("CA60C2AD-34F7-40AC-9000-A385D08B864B"), CoClass(typeof(GeometricQuadricSurfaceClass))]
    public interface GeometricQuadricSurface : IGeometricQuadricSurface { }

    [ComImport, Guid("CA60C2AD-34F7-40AC-9000-A385D08B864B"), CoClass(typeof(GeometricPseudoQuadricSurfaceClass))]
    public interface GeometricPseudoQuadricSurface : IGeometricQuadricSurface { }

    [ComImport, Guid("C435013C-9489-4093-BD23-FE04C4931032"), CoClass(typeof(GeometricSphereClass))]
    public interface GeometricSphere : IGeometricSphere { }

    /// <summary>
    /// Without their default interfaces' IIDs these can't be [ComImport], and so take no
    /// [CoClass]: create the *Class (e.g. `new CMeasurementClass()`) instead.
    /// </summary>
    public interface CMeasurement : IMeasurement { }
    public interface CProfileAnalysis : IProfileAnalysis { }
    public interface CRoughnessAnalysis : IRoughnessAnalysis { }
    public interface CImageAnalysis : IImageAnalysis, _IFourierTransformEvents_Event { }
    public interface XPoint : IXPoint { }
    public interface XVector : IXVector { }
    public interface XPlane : IXPlane { }
    public interface XLine : IXLine { }
    public interface XSphere : IXSphere { }
    public interface XCircle : IXCircle { }
    public interface Vk3Analysis : IVk3Analysis { }
}
