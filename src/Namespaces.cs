// Namespaces that Pada and ModifyDocument import. They hold no types.
namespace ಅಯೋಗವಾಹ { }
namespace ಕರ್ಕಶ { }
namespace ಪ್ರಥಮ { }
namespace ಲಘು { }
namespace ದ್ವಿತೀಯ { }
namespace ಋಣಾತ್ಮಕ { }
namespace ಇದ { }
namespace ಸಮ { }
namespace ದೀರ್ಘ_ಅಂತ್ಯ { }
namespace ಲಘು_ಅಂತ್ಯ { }
namespace ಸ್ವರಾಂತ { }
namespace ವ್ಯಂಜನರಾಂತ { }
namespace ಸದ್ಯೋಮರಣ { }
namespace ಯಾವುದೇ_ಪ್ರತ್ಯಯ_ಇಲ್ಲದ { }
namespace ಪ್ರವಲ್ಯಿಕಾ { }
