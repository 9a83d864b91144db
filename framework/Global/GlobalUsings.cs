// The parts write "Enums.X" inside Common.* namespaces that import only WeldeVia.Definitions.
global using Enums = WeldeVia.Definitions.Enums;
