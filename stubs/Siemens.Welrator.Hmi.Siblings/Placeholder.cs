// Stand-in placeholder (see project file).
